/*
 * Three value kinds, I32, Double and String, numbered 0 to 2.
 */
using System;
namespace config
{
	public enum ConfigValueTypeEnum
	{
		I32,
		Double,
		String
	}
}
