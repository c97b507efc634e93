namespace CYRETIX.Sequoia.Common.Domain.Enum
{
	public enum DeclarationLevelEnum
	{
		Header,
		Item,
		Both,
		// the names the CDS client module gives the levels (written for the build): the declaration (shipment) header, an item,
		// and the C21 declaration whose additional information it maps apart
		Declaration = Header, Shipment = Header, ItemLevel = Item,
		C21 = Both + 1
	}
}
