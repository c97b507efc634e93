namespace CYRETIX.Sequoia.Common.Domain.Enum
{
	public enum DeclarationLevelEnum
	{
		Header,
		Item,
		Both
	}
}
