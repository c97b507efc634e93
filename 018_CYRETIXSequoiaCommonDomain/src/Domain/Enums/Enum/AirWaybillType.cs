namespace CYRETIX.Sequoia.Common.Domain.Enum
{
	public enum AirWaybillType
	{
		Master = 0,
		House = 1,
		MasterHouse = 2
	}
}
