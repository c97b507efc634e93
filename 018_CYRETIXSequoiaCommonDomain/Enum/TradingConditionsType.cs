namespace CYRETIX.Sequoia.Common.Domain.Enum
{
	public enum TradingConditionsType
	{
		CollectionNote = 0,
		DeliveryNote = 1,
		Ocean = 2,
		Air = 3,
		// asked for by the delivery note and collection note printers of 062
		ApplicationWide = 4,
		ACollectionNoteTradingCondition = 5
	}
}
