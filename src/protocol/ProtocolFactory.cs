using System;
using System.Collections.Generic;
using System.Reflection;
using Thrift.Protocol;

namespace protocol
{
	/// <summary>
	/// Maps the number that each protocol class gives from its static GetProtocolType() to the class,
	/// and back. ThriftCodec uses it to name a frame's message and to make the instance it reads into.
	/// </summary>
	public static class ProtocolFactory
	{
		private static Dictionary<int, Type> typeByNumber;
		private static Dictionary<Type, int> numberByType;

		private static void Init()
		{
			if (typeByNumber != null)
			{
				return;
			}
			Dictionary<int, Type> byNumber = new Dictionary<int, Type>();
			Dictionary<Type, int> byType = new Dictionary<Type, int>();
			foreach (Type type in typeof(ProtocolFactory).Assembly.GetTypes())
			{
				if (type.Namespace != "protocol" || type.IsAbstract || !typeof(TBase).IsAssignableFrom(type))
				{
					continue;
				}
				MethodInfo method = type.GetMethod("GetProtocolType", BindingFlags.Public | BindingFlags.Static, null, Type.EmptyTypes, null);
				if (method == null || method.ReturnType != typeof(int))
				{
					continue;
				}
				int number = (int)method.Invoke(null, null);
				byNumber[number] = type;
				byType[type] = number;
			}
			numberByType = byType;
			typeByNumber = byNumber;
		}

		public static TBase Create(int type)
		{
			Init();
			Type protocolType;
			if (!typeByNumber.TryGetValue(type, out protocolType))
			{
				throw new TProtocolException(TProtocolException.INVALID_DATA, "Unknown protocol type: " + type);
			}
			return (TBase)Activator.CreateInstance(protocolType);
		}

		public static int GetProcolType(TBase tBase)
		{
			Init();
			int number;
			if (!numberByType.TryGetValue(tBase.GetType(), out number))
			{
				throw new TProtocolException(TProtocolException.INVALID_DATA, "Not a protocol message: " + tBase.GetType().Name);
			}
			return number;
		}
	}
}
