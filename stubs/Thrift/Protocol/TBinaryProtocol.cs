// Stand-in for Apache Thrift's C# runtime: Thrift.Protocol.TBinaryProtocol (big-endian binary encoding, no message header).
using System;
using Thrift.Transport;

namespace Thrift.Protocol
{
  public class TBinaryProtocol : TProtocol
  {
    private readonly byte[] buf = new byte[8];

    public TBinaryProtocol(TTransport trans) : base(trans)
    {
    }

    public override void WriteStructBegin(TStruct struc)
    {
    }

    public override void WriteStructEnd()
    {
    }

    public override void WriteFieldBegin(TField field)
    {
      WriteByte((sbyte)field.Type);
      WriteI16(field.ID);
    }

    public override void WriteFieldEnd()
    {
    }

    public override void WriteFieldStop()
    {
      WriteByte((sbyte)TType.Stop);
    }

    public override void WriteMapBegin(TMap map)
    {
      WriteByte((sbyte)map.KeyType);
      WriteByte((sbyte)map.ValueType);
      WriteI32(map.Count);
    }

    public override void WriteMapEnd()
    {
    }

    public override void WriteListBegin(TList list)
    {
      WriteByte((sbyte)list.ElementType);
      WriteI32(list.Count);
    }

    public override void WriteListEnd()
    {
    }

    public override void WriteSetBegin(TSet set)
    {
      WriteByte((sbyte)set.ElementType);
      WriteI32(set.Count);
    }

    public override void WriteSetEnd()
    {
    }

    public override void WriteBool(bool b)
    {
      WriteByte(b ? (sbyte)1 : (sbyte)0);
    }

    public override void WriteByte(sbyte b)
    {
      buf[0] = (byte)b;
      trans.Write(buf, 0, 1);
    }

    public override void WriteI16(short i16)
    {
      WriteBigEndian(i16, 2);
    }

    public override void WriteI32(int i32)
    {
      WriteBigEndian(i32, 4);
    }

    public override void WriteI64(long i64)
    {
      WriteBigEndian(i64, 8);
    }

    public override void WriteDouble(double d)
    {
      WriteBigEndian(BitConverter.DoubleToInt64Bits(d), 8);
    }

    public override void WriteBinary(byte[] b)
    {
      WriteI32(b.Length);
      trans.Write(b, 0, b.Length);
    }

    private void WriteBigEndian(long v, int size)
    {
      for (int i = size - 1; i >= 0; i--)
      {
        buf[i] = (byte)v;
        v >>= 8;
      }
      trans.Write(buf, 0, size);
    }

    public override TStruct ReadStructBegin()
    {
      return new TStruct();
    }

    public override void ReadStructEnd()
    {
    }

    public override TField ReadFieldBegin()
    {
      TField field = new TField();
      field.Type = (TType)ReadByte();
      if (field.Type != TType.Stop)
      {
        field.ID = ReadI16();
      }
      return field;
    }

    public override void ReadFieldEnd()
    {
    }

    public override TMap ReadMapBegin()
    {
      TMap map = new TMap();
      map.KeyType = (TType)ReadByte();
      map.ValueType = (TType)ReadByte();
      map.Count = ReadSize();
      return map;
    }

    public override void ReadMapEnd()
    {
    }

    public override TList ReadListBegin()
    {
      TList list = new TList();
      list.ElementType = (TType)ReadByte();
      list.Count = ReadSize();
      return list;
    }

    public override void ReadListEnd()
    {
    }

    public override TSet ReadSetBegin()
    {
      TSet set = new TSet();
      set.ElementType = (TType)ReadByte();
      set.Count = ReadSize();
      return set;
    }

    public override void ReadSetEnd()
    {
    }

    public override bool ReadBool()
    {
      return ReadByte() == 1;
    }

    public override sbyte ReadByte()
    {
      trans.ReadAll(buf, 0, 1);
      return (sbyte)buf[0];
    }

    public override short ReadI16()
    {
      return (short)ReadBigEndian(2);
    }

    public override int ReadI32()
    {
      return (int)ReadBigEndian(4);
    }

    public override long ReadI64()
    {
      return ReadBigEndian(8);
    }

    public override double ReadDouble()
    {
      return BitConverter.Int64BitsToDouble(ReadBigEndian(8));
    }

    public override byte[] ReadBinary()
    {
      int size = ReadSize();
      byte[] b = new byte[size];
      trans.ReadAll(b, 0, size);
      return b;
    }

    private int ReadSize()
    {
      int size = ReadI32();
      if (size < 0)
      {
        throw new TProtocolException(TProtocolException.NEGATIVE_SIZE, "Negative size " + size);
      }
      return size;
    }

    private long ReadBigEndian(int size)
    {
      trans.ReadAll(buf, 0, size);
      long v = 0;
      for (int i = 0; i < size; i++)
      {
        v = (v << 8) | buf[i];
      }
      return v;
    }
  }
}
