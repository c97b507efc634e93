namespace CYRETIX.Sequoia.Common.Domain.Enum
{
	public enum TradingConditionsType
	{
		CollectionNote = 0,
		DeliveryNote = 1,
		Ocean = 2,
		Air = 3
	}
}
