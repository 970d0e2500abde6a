// Stand-in for Apache Thrift's C# runtime: Thrift.Protocol.TList.
namespace Thrift.Protocol
{
  public struct TList
  {
    public TList(TType elementType, int count) : this()
    {
      ElementType = elementType;
      Count = count;
    }

    public TType ElementType { get; set; }

    public int Count { get; set; }
  }
}
