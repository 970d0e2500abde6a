// Stand-in for Apache Thrift's C# runtime: Thrift.Protocol.TJSONProtocol (Thrift JSON encoding; the reader also skips whitespace between tokens).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using Thrift.Transport;

namespace Thrift.Protocol
{
  public class TJSONProtocol : TProtocol
  {
    private const byte COMMA = (byte)',';
    private const byte COLON = (byte)':';
    private const byte LBRACE = (byte)'{';
    private const byte RBRACE = (byte)'}';
    private const byte LBRACKET = (byte)'[';
    private const byte RBRACKET = (byte)']';
    private const byte QUOTE = (byte)'"';
    private const byte BACKSLASH = (byte)'\\';

    /// <summary>
    /// Separators between the values of one JSON value's children. The base context (top level)
    /// writes none.
    /// </summary>
    private class JSONBaseContext
    {
      protected readonly TJSONProtocol proto;

      public JSONBaseContext(TJSONProtocol proto)
      {
        this.proto = proto;
      }

      public virtual void Write()
      {
      }

      public virtual void Read()
      {
      }

      public virtual bool EscapeNumbers()
      {
        return false;
      }
    }

    /// <summary>
    /// Array elements: a comma before every element but the first.
    /// </summary>
    private class JSONListContext : JSONBaseContext
    {
      private bool first = true;

      public JSONListContext(TJSONProtocol proto) : base(proto)
      {
      }

      public override void Write()
      {
        if (first)
        {
          first = false;
        }
        else
        {
          proto.WriteRaw(COMMA);
        }
      }

      public override void Read()
      {
        if (first)
        {
          first = false;
        }
        else
        {
          proto.ReadJSONSyntaxChar(COMMA);
        }
      }
    }

    /// <summary>
    /// Object members: key, colon, value, comma, key... Numbers in key position are quoted.
    /// </summary>
    private class JSONPairContext : JSONBaseContext
    {
      private bool first = true;
      private bool colon = true;

      public JSONPairContext(TJSONProtocol proto) : base(proto)
      {
      }

      public override void Write()
      {
        if (first)
        {
          first = false;
          colon = true;
        }
        else
        {
          proto.WriteRaw(colon ? COLON : COMMA);
          colon = !colon;
        }
      }

      public override void Read()
      {
        if (first)
        {
          first = false;
          colon = true;
        }
        else
        {
          proto.ReadJSONSyntaxChar(colon ? COLON : COMMA);
          colon = !colon;
        }
      }

      public override bool EscapeNumbers()
      {
        return colon;
      }
    }

    private readonly Stack<JSONBaseContext> contextStack = new Stack<JSONBaseContext>();
    private JSONBaseContext context;

    private readonly byte[] buf = new byte[1];
    private bool hasPeeked;
    private int peeked;

    public TJSONProtocol(TTransport trans) : base(trans)
    {
      context = new JSONBaseContext(this);
    }

    private void PushContext(JSONBaseContext c)
    {
      contextStack.Push(context);
      context = c;
    }

    private void PopContext()
    {
      context = contextStack.Pop();
    }

    private static string GetTypeNameForTypeID(TType type)
    {
      switch (type)
      {
        case TType.Bool: return "tf";
        case TType.Byte: return "i8";
        case TType.I16: return "i16";
        case TType.I32: return "i32";
        case TType.I64: return "i64";
        case TType.Double: return "dbl";
        case TType.String: return "str";
        case TType.Struct: return "rec";
        case TType.Map: return "map";
        case TType.Set: return "set";
        case TType.List: return "lst";
      }
      throw new TProtocolException(TProtocolException.NOT_IMPLEMENTED, "Unrecognized type " + type);
    }

    private static TType GetTypeIDForTypeName(byte[] name)
    {
      switch (Encoding.UTF8.GetString(name))
      {
        case "tf": return TType.Bool;
        case "i8": return TType.Byte;
        case "i16": return TType.I16;
        case "i32": return TType.I32;
        case "i64": return TType.I64;
        case "dbl": return TType.Double;
        case "str": return TType.String;
        case "rec": return TType.Struct;
        case "map": return TType.Map;
        case "set": return TType.Set;
        case "lst": return TType.List;
      }
      throw new TProtocolException(TProtocolException.NOT_IMPLEMENTED, "Unrecognized type " + Encoding.UTF8.GetString(name));
    }

    // --- writing ---

    private void WriteRaw(byte b)
    {
      buf[0] = b;
      trans.Write(buf, 0, 1);
    }

    private void WriteRaw(string s)
    {
      trans.Write(Encoding.UTF8.GetBytes(s));
    }

    private void WriteJSONString(string s)
    {
      context.Write();
      StringBuilder sb = new StringBuilder(s.Length + 2);
      sb.Append('"');
      foreach (char c in s)
      {
        switch (c)
        {
          case '"': sb.Append("\\\""); break;
          case '\\': sb.Append("\\\\"); break;
          case '\b': sb.Append("\\b"); break;
          case '\f': sb.Append("\\f"); break;
          case '\n': sb.Append("\\n"); break;
          case '\r': sb.Append("\\r"); break;
          case '\t': sb.Append("\\t"); break;
          default:
            if (c < 0x20)
            {
              sb.Append("\\u").Append(((int)c).ToString("x4"));
            }
            else
            {
              sb.Append(c);
            }
            break;
        }
      }
      sb.Append('"');
      WriteRaw(sb.ToString());
    }

    private void WriteJSONInteger(long num)
    {
      context.Write();
      string str = num.ToString(CultureInfo.InvariantCulture);
      bool escape = context.EscapeNumbers();
      WriteRaw(escape ? "\"" + str + "\"" : str);
    }

    private void WriteJSONDouble(double num)
    {
      context.Write();
      string str;
      bool special = false;
      if (double.IsNaN(num))
      {
        str = "NaN";
        special = true;
      }
      else if (double.IsPositiveInfinity(num))
      {
        str = "Infinity";
        special = true;
      }
      else if (double.IsNegativeInfinity(num))
      {
        str = "-Infinity";
        special = true;
      }
      else
      {
        str = num.ToString("R", CultureInfo.InvariantCulture);
      }
      bool escape = special || context.EscapeNumbers();
      WriteRaw(escape ? "\"" + str + "\"" : str);
    }

    private void WriteJSONBase64(byte[] b)
    {
      context.Write();
      // Padding is left off, as the reference writers do; the reader accepts it either way.
      WriteRaw("\"" + Convert.ToBase64String(b).TrimEnd('=') + "\"");
    }

    private void WriteJSONObjectStart()
    {
      context.Write();
      WriteRaw(LBRACE);
      PushContext(new JSONPairContext(this));
    }

    private void WriteJSONObjectEnd()
    {
      PopContext();
      WriteRaw(RBRACE);
    }

    private void WriteJSONArrayStart()
    {
      context.Write();
      WriteRaw(LBRACKET);
      PushContext(new JSONListContext(this));
    }

    private void WriteJSONArrayEnd()
    {
      PopContext();
      WriteRaw(RBRACKET);
    }

    public override void WriteStructBegin(TStruct struc)
    {
      WriteJSONObjectStart();
    }

    public override void WriteStructEnd()
    {
      WriteJSONObjectEnd();
    }

    public override void WriteFieldBegin(TField field)
    {
      WriteJSONInteger(field.ID);
      WriteJSONObjectStart();
      WriteJSONString(GetTypeNameForTypeID(field.Type));
    }

    public override void WriteFieldEnd()
    {
      WriteJSONObjectEnd();
    }

    public override void WriteFieldStop()
    {
    }

    public override void WriteMapBegin(TMap map)
    {
      WriteJSONArrayStart();
      WriteJSONString(GetTypeNameForTypeID(map.KeyType));
      WriteJSONString(GetTypeNameForTypeID(map.ValueType));
      WriteJSONInteger(map.Count);
      WriteJSONObjectStart();
    }

    public override void WriteMapEnd()
    {
      WriteJSONObjectEnd();
      WriteJSONArrayEnd();
    }

    public override void WriteListBegin(TList list)
    {
      WriteJSONArrayStart();
      WriteJSONString(GetTypeNameForTypeID(list.ElementType));
      WriteJSONInteger(list.Count);
    }

    public override void WriteListEnd()
    {
      WriteJSONArrayEnd();
    }

    public override void WriteSetBegin(TSet set)
    {
      WriteJSONArrayStart();
      WriteJSONString(GetTypeNameForTypeID(set.ElementType));
      WriteJSONInteger(set.Count);
    }

    public override void WriteSetEnd()
    {
      WriteJSONArrayEnd();
    }

    public override void WriteBool(bool b)
    {
      WriteJSONInteger(b ? 1 : 0);
    }

    public override void WriteByte(sbyte b)
    {
      WriteJSONInteger(b);
    }

    public override void WriteI16(short i16)
    {
      WriteJSONInteger(i16);
    }

    public override void WriteI32(int i32)
    {
      WriteJSONInteger(i32);
    }

    public override void WriteI64(long i64)
    {
      WriteJSONInteger(i64);
    }

    public override void WriteDouble(double d)
    {
      WriteJSONDouble(d);
    }

    public override void WriteString(string s)
    {
      WriteJSONString(s);
    }

    public override void WriteBinary(byte[] b)
    {
      WriteJSONBase64(b);
    }

    // --- reading ---

    // Next byte without consuming it, or -1 at the end of input.
    private int PeekRaw()
    {
      if (!hasPeeked)
      {
        peeked = trans.Read(buf, 0, 1) <= 0 ? -1 : buf[0];
        hasPeeked = true;
      }
      return peeked;
    }

    private byte ReadRaw()
    {
      int b = PeekRaw();
      if (b < 0)
      {
        throw new EndOfStreamException("Unexpected end of JSON input");
      }
      hasPeeked = false;
      return (byte)b;
    }

    private void SkipWhitespace()
    {
      int b = PeekRaw();
      while (b == ' ' || b == '\t' || b == '\n' || b == '\r')
      {
        hasPeeked = false;
        b = PeekRaw();
      }
    }

    // Next token byte (whitespace skipped) without consuming it.
    private int Peek()
    {
      SkipWhitespace();
      return PeekRaw();
    }

    private void ReadJSONSyntaxChar(byte expected)
    {
      SkipWhitespace();
      byte b = ReadRaw();
      if (b != expected)
      {
        throw new TProtocolException(TProtocolException.INVALID_DATA,
          "Unexpected character '" + (char)b + "', expected '" + (char)expected + "'");
      }
    }

    private static int HexVal(byte b)
    {
      if (b >= '0' && b <= '9')
      {
        return b - '0';
      }
      if (b >= 'a' && b <= 'f')
      {
        return b - 'a' + 10;
      }
      if (b >= 'A' && b <= 'F')
      {
        return b - 'A' + 10;
      }
      throw new TProtocolException(TProtocolException.INVALID_DATA, "Expected hex character");
    }

    private byte[] ReadJSONString(bool skipContext)
    {
      if (!skipContext)
      {
        context.Read();
      }
      ReadJSONSyntaxChar(QUOTE);
      MemoryStream ms = new MemoryStream();
      char highSurrogate = '\0';
      while (true)
      {
        byte b = ReadRaw();
        if (b == QUOTE)
        {
          break;
        }
        if (b != BACKSLASH)
        {
          ms.WriteByte(b);
          continue;
        }
        b = ReadRaw();
        switch (b)
        {
          case (byte)'"': ms.WriteByte(QUOTE); break;
          case (byte)'\\': ms.WriteByte(BACKSLASH); break;
          case (byte)'/': ms.WriteByte((byte)'/'); break;
          case (byte)'b': ms.WriteByte((byte)'\b'); break;
          case (byte)'f': ms.WriteByte((byte)'\f'); break;
          case (byte)'n': ms.WriteByte((byte)'\n'); break;
          case (byte)'r': ms.WriteByte((byte)'\r'); break;
          case (byte)'t': ms.WriteByte((byte)'\t'); break;
          case (byte)'u':
            char c = (char)((HexVal(ReadRaw()) << 12) | (HexVal(ReadRaw()) << 8) | (HexVal(ReadRaw()) << 4) | HexVal(ReadRaw()));
            if (char.IsHighSurrogate(c))
            {
              highSurrogate = c;
              continue;
            }
            byte[] utf8 = char.IsLowSurrogate(c) && highSurrogate != '\0'
              ? Encoding.UTF8.GetBytes(new char[] { highSurrogate, c })
              : Encoding.UTF8.GetBytes(new char[] { c });
            ms.Write(utf8, 0, utf8.Length);
            break;
          default:
            throw new TProtocolException(TProtocolException.INVALID_DATA, "Invalid escape '\\" + (char)b + "'");
        }
        highSurrogate = '\0';
      }
      return ms.ToArray();
    }

    private static bool IsJSONNumeric(int b)
    {
      return (b >= '0' && b <= '9') || b == '-' || b == '+' || b == '.' || b == 'E' || b == 'e';
    }

    private string ReadJSONNumericChars()
    {
      StringBuilder sb = new StringBuilder();
      int b = Peek();
      while (IsJSONNumeric(b))
      {
        sb.Append((char)ReadRaw());
        b = PeekRaw();
      }
      return sb.ToString();
    }

    private long ReadJSONInteger()
    {
      context.Read();
      bool escape = context.EscapeNumbers();
      if (escape)
      {
        ReadJSONSyntaxChar(QUOTE);
      }
      string str = ReadJSONNumericChars();
      if (escape)
      {
        ReadJSONSyntaxChar(QUOTE);
      }
      long num;
      if (!long.TryParse(str, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out num))
      {
        throw new TProtocolException(TProtocolException.INVALID_DATA, "Bad data encountered in numeric data: '" + str + "'");
      }
      return num;
    }

    private double ReadJSONDouble()
    {
      context.Read();
      string str;
      // This stub accepts a quoted finite number in any position. Thrift's reader throws
      // INVALID_DATA ("Numeric data unexpectedly quoted") unless the value sits in key position,
      // and outside keys it allows only quoted NaN and infinities.
      if (Peek() == QUOTE)
      {
        str = Encoding.UTF8.GetString(ReadJSONString(true));
      }
      else
      {
        if (context.EscapeNumbers())
        {
          ReadJSONSyntaxChar(QUOTE);
        }
        str = ReadJSONNumericChars();
      }
      double num;
      if (!double.TryParse(str, NumberStyles.Float, CultureInfo.InvariantCulture, out num))
      {
        throw new TProtocolException(TProtocolException.INVALID_DATA, "Bad data encountered in numeric data: '" + str + "'");
      }
      return num;
    }

    private byte[] ReadJSONBase64()
    {
      string s = Encoding.ASCII.GetString(ReadJSONString(false)).TrimEnd('=');
      return Convert.FromBase64String(s.PadRight(s.Length + (4 - s.Length % 4) % 4, '='));
    }

    private void ReadJSONObjectStart()
    {
      context.Read();
      ReadJSONSyntaxChar(LBRACE);
      PushContext(new JSONPairContext(this));
    }

    private void ReadJSONObjectEnd()
    {
      ReadJSONSyntaxChar(RBRACE);
      PopContext();
    }

    private void ReadJSONArrayStart()
    {
      context.Read();
      ReadJSONSyntaxChar(LBRACKET);
      PushContext(new JSONListContext(this));
    }

    private void ReadJSONArrayEnd()
    {
      ReadJSONSyntaxChar(RBRACKET);
      PopContext();
    }

    private int ReadSize()
    {
      long size = ReadJSONInteger();
      if (size < 0)
      {
        throw new TProtocolException(TProtocolException.NEGATIVE_SIZE, "Negative size " + size);
      }
      return (int)size;
    }

    public override TStruct ReadStructBegin()
    {
      ReadJSONObjectStart();
      return new TStruct();
    }

    public override void ReadStructEnd()
    {
      ReadJSONObjectEnd();
    }

    public override TField ReadFieldBegin()
    {
      TField field = new TField();
      if (Peek() == RBRACE)
      {
        field.Type = TType.Stop;
      }
      else
      {
        field.ID = (short)ReadJSONInteger();
        ReadJSONObjectStart();
        field.Type = GetTypeIDForTypeName(ReadJSONString(false));
      }
      return field;
    }

    public override void ReadFieldEnd()
    {
      ReadJSONObjectEnd();
    }

    public override TMap ReadMapBegin()
    {
      TMap map = new TMap();
      ReadJSONArrayStart();
      map.KeyType = GetTypeIDForTypeName(ReadJSONString(false));
      map.ValueType = GetTypeIDForTypeName(ReadJSONString(false));
      map.Count = ReadSize();
      ReadJSONObjectStart();
      return map;
    }

    public override void ReadMapEnd()
    {
      ReadJSONObjectEnd();
      ReadJSONArrayEnd();
    }

    public override TList ReadListBegin()
    {
      TList list = new TList();
      ReadJSONArrayStart();
      list.ElementType = GetTypeIDForTypeName(ReadJSONString(false));
      list.Count = ReadSize();
      return list;
    }

    public override void ReadListEnd()
    {
      ReadJSONArrayEnd();
    }

    public override TSet ReadSetBegin()
    {
      TSet set = new TSet();
      ReadJSONArrayStart();
      set.ElementType = GetTypeIDForTypeName(ReadJSONString(false));
      set.Count = ReadSize();
      return set;
    }

    public override void ReadSetEnd()
    {
      ReadJSONArrayEnd();
    }

    public override bool ReadBool()
    {
      return ReadJSONInteger() != 0;
    }

    public override sbyte ReadByte()
    {
      return (sbyte)ReadJSONInteger();
    }

    public override short ReadI16()
    {
      return (short)ReadJSONInteger();
    }

    public override int ReadI32()
    {
      return (int)ReadJSONInteger();
    }

    public override long ReadI64()
    {
      return ReadJSONInteger();
    }

    public override double ReadDouble()
    {
      return ReadJSONDouble();
    }

    public override string ReadString()
    {
      return Encoding.UTF8.GetString(ReadJSONString(false));
    }

    public override byte[] ReadBinary()
    {
      return ReadJSONBase64();
    }
  }
}
