/*
 * Thrift message kinds, numbered from Call as 1 through Oneway as 4.
 */
using System;

namespace Thrift.Protocol
{
	public enum TMessageType
	{
		Call = 1,
		Reply = 2,
		Exception = 3,
		Oneway = 4
	}
}
