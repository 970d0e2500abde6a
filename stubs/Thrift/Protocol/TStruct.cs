// Stand-in for Apache Thrift's C# runtime: Thrift.Protocol.TStruct.
namespace Thrift.Protocol
{
  public struct TStruct
  {
    public TStruct(string name) : this()
    {
      Name = name;
    }

    public string Name { get; set; }
  }
}
