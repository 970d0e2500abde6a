// Stand-in for Apache Thrift's C# runtime: Thrift.Protocol.TCompactProtocol (zigzag varints, field-id deltas, no message header).
using System;
using System.Collections.Generic;
using Thrift.Transport;

namespace Thrift.Protocol
{
  public class TCompactProtocol : TProtocol
  {
    // Compact type codes on the wire.
    private const byte CT_STOP = 0;
    private const byte CT_BOOLEAN_TRUE = 1;
    private const byte CT_BOOLEAN_FALSE = 2;
    private const byte CT_BYTE = 3;
    private const byte CT_I16 = 4;
    private const byte CT_I32 = 5;
    private const byte CT_I64 = 6;
    private const byte CT_DOUBLE = 7;
    private const byte CT_BINARY = 8;
    private const byte CT_LIST = 9;
    private const byte CT_SET = 10;
    private const byte CT_MAP = 11;
    private const byte CT_STRUCT = 12;

    private readonly Stack<short> lastFieldStack = new Stack<short>();
    private short lastFieldId;

    // A bool field's header is written by WriteBool, which folds the value into the type nibble.
    private bool boolFieldPending;
    private TField pendingBoolField;

    // Set by ReadFieldBegin when the header carried a bool value.
    private bool? boolValue;

    private readonly byte[] buf = new byte[10];

    public TCompactProtocol(TTransport trans) : base(trans)
    {
    }

    private static byte GetCompactType(TType type)
    {
      switch (type)
      {
        case TType.Stop: return CT_STOP;
        case TType.Bool: return CT_BOOLEAN_TRUE;
        case TType.Byte: return CT_BYTE;
        case TType.I16: return CT_I16;
        case TType.I32: return CT_I32;
        case TType.I64: return CT_I64;
        case TType.Double: return CT_DOUBLE;
        case TType.String: return CT_BINARY;
        case TType.List: return CT_LIST;
        case TType.Set: return CT_SET;
        case TType.Map: return CT_MAP;
        case TType.Struct: return CT_STRUCT;
      }
      throw new TProtocolException(TProtocolException.INVALID_DATA, "Cannot encode type " + type);
    }

    private static TType GetTType(byte type)
    {
      switch (type & 0x0f)
      {
        case CT_STOP: return TType.Stop;
        case CT_BOOLEAN_TRUE:
        case CT_BOOLEAN_FALSE: return TType.Bool;
        case CT_BYTE: return TType.Byte;
        case CT_I16: return TType.I16;
        case CT_I32: return TType.I32;
        case CT_I64: return TType.I64;
        case CT_DOUBLE: return TType.Double;
        case CT_BINARY: return TType.String;
        case CT_LIST: return TType.List;
        case CT_SET: return TType.Set;
        case CT_MAP: return TType.Map;
        case CT_STRUCT: return TType.Struct;
      }
      throw new TProtocolException(TProtocolException.INVALID_DATA, "Unknown compact type " + (type & 0x0f));
    }

    // --- writing ---

    public override void WriteStructBegin(TStruct struc)
    {
      lastFieldStack.Push(lastFieldId);
      lastFieldId = 0;
    }

    public override void WriteStructEnd()
    {
      lastFieldId = lastFieldStack.Pop();
    }

    public override void WriteFieldBegin(TField field)
    {
      if (field.Type == TType.Bool)
      {
        boolFieldPending = true;
        pendingBoolField = field;
      }
      else
      {
        WriteFieldHeader(field, GetCompactType(field.Type));
      }
    }

    private void WriteFieldHeader(TField field, byte compactType)
    {
      int delta = field.ID - lastFieldId;
      if (delta > 0 && delta <= 15)
      {
        WriteByteDirect((byte)(delta << 4 | compactType));
      }
      else
      {
        WriteByteDirect(compactType);
        WriteI16(field.ID);
      }
      lastFieldId = field.ID;
    }

    public override void WriteFieldEnd()
    {
    }

    public override void WriteFieldStop()
    {
      WriteByteDirect(CT_STOP);
    }

    public override void WriteMapBegin(TMap map)
    {
      if (map.Count == 0)
      {
        WriteByteDirect(0);
      }
      else
      {
        WriteVarint((uint)map.Count);
        WriteByteDirect((byte)(GetCompactType(map.KeyType) << 4 | GetCompactType(map.ValueType)));
      }
    }

    public override void WriteMapEnd()
    {
    }

    public override void WriteListBegin(TList list)
    {
      WriteCollectionBegin(list.ElementType, list.Count);
    }

    public override void WriteListEnd()
    {
    }

    public override void WriteSetBegin(TSet set)
    {
      WriteCollectionBegin(set.ElementType, set.Count);
    }

    public override void WriteSetEnd()
    {
    }

    private void WriteCollectionBegin(TType elemType, int size)
    {
      if (size < 15)
      {
        WriteByteDirect((byte)(size << 4 | GetCompactType(elemType)));
      }
      else
      {
        WriteByteDirect((byte)(0xf0 | GetCompactType(elemType)));
        WriteVarint((uint)size);
      }
    }

    public override void WriteBool(bool b)
    {
      byte ct = b ? CT_BOOLEAN_TRUE : CT_BOOLEAN_FALSE;
      if (boolFieldPending)
      {
        boolFieldPending = false;
        WriteFieldHeader(pendingBoolField, ct);
      }
      else
      {
        WriteByteDirect(ct);
      }
    }

    public override void WriteByte(sbyte b)
    {
      WriteByteDirect((byte)b);
    }

    public override void WriteI16(short i16)
    {
      WriteVarint((uint)((i16 << 1) ^ (i16 >> 31)));
    }

    public override void WriteI32(int i32)
    {
      WriteVarint((uint)((i32 << 1) ^ (i32 >> 31)));
    }

    public override void WriteI64(long i64)
    {
      WriteVarint((ulong)((i64 << 1) ^ (i64 >> 63)));
    }

    public override void WriteDouble(double d)
    {
      long bits = BitConverter.DoubleToInt64Bits(d);
      for (int i = 0; i < 8; i++)
      {
        buf[i] = (byte)(bits >> (8 * i));
      }
      trans.Write(buf, 0, 8);
    }

    public override void WriteBinary(byte[] b)
    {
      WriteVarint((uint)b.Length);
      trans.Write(b, 0, b.Length);
    }

    private void WriteByteDirect(byte b)
    {
      buf[0] = b;
      trans.Write(buf, 0, 1);
    }

    private void WriteVarint(ulong n)
    {
      int idx = 0;
      while (n > 0x7f)
      {
        buf[idx++] = (byte)((n & 0x7f) | 0x80);
        n >>= 7;
      }
      buf[idx++] = (byte)n;
      trans.Write(buf, 0, idx);
    }

    // --- reading ---

    public override TStruct ReadStructBegin()
    {
      lastFieldStack.Push(lastFieldId);
      lastFieldId = 0;
      return new TStruct();
    }

    public override void ReadStructEnd()
    {
      lastFieldId = lastFieldStack.Pop();
    }

    public override TField ReadFieldBegin()
    {
      byte header = ReadByteDirect();
      if (header == CT_STOP)
      {
        return new TField(string.Empty, TType.Stop, 0);
      }
      byte ct = (byte)(header & 0x0f);
      int modifier = (header & 0xf0) >> 4;
      short id = modifier == 0 ? ReadI16() : (short)(lastFieldId + modifier);
      TField field = new TField(string.Empty, GetTType(ct), id);
      if (field.Type == TType.Bool)
      {
        boolValue = ct == CT_BOOLEAN_TRUE;
      }
      lastFieldId = id;
      return field;
    }

    public override void ReadFieldEnd()
    {
    }

    public override TMap ReadMapBegin()
    {
      int size = ReadSize();
      byte types = size == 0 ? (byte)0 : ReadByteDirect();
      return new TMap(size == 0 ? TType.Stop : GetTType((byte)(types >> 4)), size == 0 ? TType.Stop : GetTType(types), size);
    }

    public override void ReadMapEnd()
    {
    }

    public override TList ReadListBegin()
    {
      TType elemType;
      int size = ReadCollectionBegin(out elemType);
      return new TList(elemType, size);
    }

    public override void ReadListEnd()
    {
    }

    public override TSet ReadSetBegin()
    {
      TType elemType;
      int size = ReadCollectionBegin(out elemType);
      return new TSet(elemType, size);
    }

    public override void ReadSetEnd()
    {
    }

    private int ReadCollectionBegin(out TType elemType)
    {
      byte header = ReadByteDirect();
      int size = (header >> 4) & 0x0f;
      if (size == 15)
      {
        size = ReadSize();
      }
      elemType = GetTType(header);
      return size;
    }

    public override bool ReadBool()
    {
      if (boolValue.HasValue)
      {
        bool b = boolValue.Value;
        boolValue = null;
        return b;
      }
      return ReadByteDirect() == CT_BOOLEAN_TRUE;
    }

    public override sbyte ReadByte()
    {
      return (sbyte)ReadByteDirect();
    }

    public override short ReadI16()
    {
      return (short)ZigzagToInt(ReadVarint32());
    }

    public override int ReadI32()
    {
      return ZigzagToInt(ReadVarint32());
    }

    public override long ReadI64()
    {
      ulong n = ReadVarint64();
      return (long)(n >> 1) ^ -(long)(n & 1);
    }

    public override double ReadDouble()
    {
      trans.ReadAll(buf, 0, 8);
      long bits = 0;
      for (int i = 7; i >= 0; i--)
      {
        bits = (bits << 8) | buf[i];
      }
      return BitConverter.Int64BitsToDouble(bits);
    }

    public override byte[] ReadBinary()
    {
      int size = ReadSize();
      byte[] b = new byte[size];
      trans.ReadAll(b, 0, size);
      return b;
    }

    private byte ReadByteDirect()
    {
      trans.ReadAll(buf, 0, 1);
      return buf[0];
    }

    private int ReadSize()
    {
      int size = (int)ReadVarint32();
      if (size < 0)
      {
        throw new TProtocolException(TProtocolException.NEGATIVE_SIZE, "Negative size " + size);
      }
      return size;
    }

    private static int ZigzagToInt(uint n)
    {
      return (int)(n >> 1) ^ -(int)(n & 1);
    }

    private uint ReadVarint32()
    {
      return (uint)ReadVarint64();
    }

    private ulong ReadVarint64()
    {
      ulong result = 0;
      int shift = 0;
      while (true)
      {
        byte b = ReadByteDirect();
        result |= (ulong)(b & 0x7f) << shift;
        if ((b & 0x80) == 0)
        {
          return result;
        }
        shift += 7;
        if (shift > 63)
        {
          throw new TProtocolException(TProtocolException.INVALID_DATA, "Varint too long");
        }
      }
    }
  }
}
