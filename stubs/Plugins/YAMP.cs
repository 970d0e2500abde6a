// Stand-in for the YAMP math parser: Parser, Value, ScalarValue; evaluates formulas of numbers, named constants, + - * / ^, unary signs, brackets and function calls.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace YAMP
{
	public abstract class Value
	{
	}

	public class ScalarValue : Value
	{
		double _real;

		public ScalarValue(double real)
		{
			_real = real;
		}

		public int IntValue
		{
			get { return (int)_real; }
		}

		public double Value
		{
			get { return _real; }
			set { _real = value; }
		}
	}

	public class Parser
	{
		// Names are matched without regard to case, as YAMP does; custom entries replace built-in ones.
		static readonly Dictionary<string, double> constants = new Dictionary<string, double>(StringComparer.OrdinalIgnoreCase)
		{
			{ "pi", Math.PI },
			{ "e", Math.E },
		};

		// The game's own src/YAMP declares FunctionDelegate (Value(Value)); the stand-in library can't
		// see the game's types, so it takes the same shape as a Func.
		static readonly Dictionary<string, Func<Value, Value>> customFunctions = new Dictionary<string, Func<Value, Value>>(StringComparer.OrdinalIgnoreCase);

		static readonly Dictionary<string, Func<double[], double>> builtIns = new Dictionary<string, Func<double[], double>>(StringComparer.OrdinalIgnoreCase)
		{
			{ "abs", a => Math.Abs(One(a)) },
			{ "floor", a => Math.Floor(One(a)) },
			{ "ceil", a => Math.Ceiling(One(a)) },
			{ "round", a => Math.Round(One(a)) },
			{ "sqrt", a => Math.Sqrt(One(a)) },
			{ "exp", a => Math.Exp(One(a)) },
			{ "ln", a => Math.Log(One(a)) },
			{ "log", a => Math.Log10(One(a)) },
			{ "min", a => Many(a, Math.Min) },
			{ "max", a => Many(a, Math.Max) },
		};

		readonly Node root;

		Parser(Node root)
		{
			this.root = root;
		}

		public static void AddCustomConstant(string name, double value)
		{
			constants[name] = value;
		}

		public static void AddCustomFunction(string name, Func<Value, Value> f)
		{
			customFunctions[name] = f;
		}

		public static Parser Parse(string input)
		{
			return new Parser(new Reader(input).ParseAll());
		}

		public Value Execute()
		{
			return new ScalarValue(root.Eval());
		}

		static double One(double[] a)
		{
			if (a.Length != 1) throw new ArgumentException("YAMP: the function takes one argument, not " + a.Length);
			return a[0];
		}

		static double Many(double[] a, Func<double, double, double> f)
		{
			if (a.Length == 0) throw new ArgumentException("YAMP: the function needs an argument");
			double r = a[0];
			for (int i = 1; i < a.Length; ++i) r = f(r, a[i]);
			return r;
		}

		static double Call(string name, double[] args)
		{
			Func<Value, Value> custom;
			if (customFunctions.TryGetValue(name, out custom))
			{
				ScalarValue result = custom(new ScalarValue(One(args))) as ScalarValue;
				if (result == null) throw new InvalidOperationException("YAMP: function " + name + " gave no scalar");
				return result.Value;
			}
			Func<double[], double> builtIn;
			if (builtIns.TryGetValue(name, out builtIn)) return builtIn(args);
			throw new InvalidOperationException("YAMP: unknown function " + name);
		}

		static double Constant(string name)
		{
			double v;
			if (constants.TryGetValue(name, out v)) return v;
			throw new InvalidOperationException("YAMP: unknown symbol " + name);
		}

		abstract class Node
		{
			public abstract double Eval();
		}

		class NumberNode : Node
		{
			public double value;
			public override double Eval() { return value; }
		}

		class SymbolNode : Node
		{
			public string name;
			public override double Eval() { return Constant(name); }
		}

		class CallNode : Node
		{
			public string name;
			public List<Node> args;

			public override double Eval()
			{
				double[] a = new double[args.Count];
				for (int i = 0; i < a.Length; ++i) a[i] = args[i].Eval();
				return Call(name, a);
			}
		}

		class NegateNode : Node
		{
			public Node operand;
			public override double Eval() { return -operand.Eval(); }
		}

		class BinaryNode : Node
		{
			public char op;
			public Node left, right;

			public override double Eval()
			{
				double l = left.Eval(), r = right.Eval();
				switch (op)
				{
					case '+': return l + r;
					case '-': return l - r;
					case '*': return l * r;
					case '/': return l / r;
					default: return Math.Pow(l, r);
				}
			}
		}

		// expression := term (('+'|'-') term)*;  term := unary (('*'|'/') unary)*;
		// unary := ('-'|'+') unary | power;  power := primary ('^' unary)?;
		// primary := number | name | name '(' expression (',' expression)* ')' | '(' expression ')'
		class Reader
		{
			readonly string s;
			int i;

			public Reader(string text)
			{
				s = text ?? "";
			}

			Exception Error(string what)
			{
				return new FormatException("YAMP: " + what + " at " + i + " in \"" + s + "\"");
			}

			char Peek()
			{
				while (i < s.Length && char.IsWhiteSpace(s[i])) ++i;
				return i < s.Length ? s[i] : '\0';
			}

			public Node ParseAll()
			{
				Node n = Expression();
				if (Peek() != '\0') throw Error("unexpected '" + s[i] + "'");
				return n;
			}

			Node Expression()
			{
				Node n = Term();
				for (char c = Peek(); c == '+' || c == '-'; c = Peek())
				{
					++i;
					n = new BinaryNode { op = c, left = n, right = Term() };
				}
				return n;
			}

			Node Term()
			{
				Node n = Unary();
				for (char c = Peek(); c == '*' || c == '/'; c = Peek())
				{
					++i;
					n = new BinaryNode { op = c, left = n, right = Unary() };
				}
				return n;
			}

			Node Unary()
			{
				char c = Peek();
				if (c == '-')
				{
					++i;
					return new NegateNode { operand = Unary() };
				}
				if (c == '+')
				{
					++i;
					return Unary();
				}
				return Power();
			}

			Node Power()
			{
				Node n = Primary();
				if (Peek() == '^')
				{
					++i;
					n = new BinaryNode { op = '^', left = n, right = Unary() };
				}
				return n;
			}

			Node Primary()
			{
				char c = Peek();
				if (c == '(')
				{
					++i;
					Node n = Expression();
					if (Peek() != ')') throw Error("missing ')'");
					++i;
					return n;
				}
				if (char.IsDigit(c) || c == '.') return Number();
				if (char.IsLetter(c) || c == '_')
				{
					int start = i;
					while (i < s.Length && (char.IsLetterOrDigit(s[i]) || s[i] == '_')) ++i;
					string name = s.Substring(start, i - start);
					if (Peek() != '(') return new SymbolNode { name = name };
					++i;
					List<Node> args = new List<Node>();
					if (Peek() != ')')
					{
						args.Add(Expression());
						while (Peek() == ',')
						{
							++i;
							args.Add(Expression());
						}
					}
					if (Peek() != ')') throw Error("missing ')'");
					++i;
					return new CallNode { name = name, args = args };
				}
				throw Error(c == '\0' ? "unexpected end" : "unexpected '" + c + "'");
			}

			Node Number()
			{
				int start = i;
				while (i < s.Length && (char.IsDigit(s[i]) || s[i] == '.')) ++i;
				if (i < s.Length && (s[i] == 'e' || s[i] == 'E'))
				{
					int mark = i++;
					if (i < s.Length && (s[i] == '+' || s[i] == '-')) ++i;
					if (i < s.Length && char.IsDigit(s[i]))
						while (i < s.Length && char.IsDigit(s[i])) ++i;
					else
						i = mark;
				}
				double v;
				if (!double.TryParse(s.Substring(start, i - start), NumberStyles.Float, CultureInfo.InvariantCulture, out v))
					throw Error("bad number");
				return new NumberNode { value = v };
			}
		}
	}
}
