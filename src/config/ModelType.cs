/*
 * Five model kinds, Computer as 0 through High as 4.
 */
namespace config
{
	public enum ModelType
	{
		Computer,
		Training,
		Low,
		Medium,
		High
	}
}
