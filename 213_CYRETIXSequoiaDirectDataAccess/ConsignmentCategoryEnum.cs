/*
 * Names the consignment categories, numbered 1 to 10 in declaration order. Each member after None
 * is bound by PrimaryKeyAttribute to a fixed GUID, so a category can be converted to its stored
 * key and back. None has no key and maps to no row.
 */
namespace CYRETIX.Sequoia.DirectDataAccess
{
	public enum ConsignmentCategoryEnum
	{
		None = 0,
		[PrimaryKey("4ef6bf7b-8246-4560-9f53-9b3800887cc8")] BasicConsignment = 1,
		[PrimaryKey("30eb2ace-cd0f-411e-859c-9dae00984886")] FreightOnlyConsignment = 2,
		[PrimaryKey("b2b32f6a-48ab-4462-8c15-9b380088bc2f")] HouseConsignment = 3,
		[PrimaryKey("d1ad223e-35a1-4776-9f3c-9b38008893fb")] MasterConsignment = 4,
		[PrimaryKey("3a01a94b-8de4-4a44-808f-9b53009003ad")] PreArrivalBasicConsignment = 5,
		[PrimaryKey("496f7763-9523-4ec0-b438-9b53009027ee")] PreArrivalHouseConsignment = 6,
		[PrimaryKey("c1f6e00c-a636-4315-b4d2-9b5300901742")] PreArrivalMasterConsignment = 7,
		[PrimaryKey("662d209d-9dc6-4e05-8822-9b380088cc87")] SplitBasicConsignment = 8,
		[PrimaryKey("961ba509-d2ad-4bc5-9c62-9b380088d763")] SplitHouseConsignment = 9,
		[PrimaryKey("29c6a86e-cfe9-489c-8deb-9d4100c397e0")] UnidentifiedFreight = 10
	}
}
