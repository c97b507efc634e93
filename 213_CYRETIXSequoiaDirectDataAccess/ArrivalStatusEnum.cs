/*
 * Lists the stages an arrival and its unloading pass through. Each stage after None is tied by
 * PrimaryKeyAttribute to a fixed GUID, so PrimaryKeyAttribute can turn the member into a stored
 * key and back.
 */
namespace CYRETIX.Sequoia.DirectDataAccess
{
	public enum ArrivalStatusEnum
	{
		/// <summary>
		/// None carries no key, so it stands for no stored row and GetEnum can never return it.
		/// </summary>
		None = 0,
		[PrimaryKey("90e6c287-2820-466d-8ae1-9f8e00a9b3b6")] ArrivalCreated = 1,
		[PrimaryKey("1ad267fa-d122-4ebe-84bd-9f8e00a9be6f")] ArrivalAwaitingTransmission = 2,
		[PrimaryKey("194c6884-aefb-4f16-b7e6-9f8e00a9cf2b")] ArrivalTransmissionFailed = 3,
		[PrimaryKey("d6d6a060-9a99-4567-ac6d-9f8e00a9d97b")] ArrivalTransmitted = 4,
		[PrimaryKey("f09745e1-b213-4c47-823e-9f8e00a9e353")] ArrivalRejected = 5,
		[PrimaryKey("140564fa-34bf-4d3b-a91d-9f8e00a9eb9a")] UnloadingPermissionGranted = 6,
		[PrimaryKey("d565c787-02e2-4988-81de-9f8e00aa00e2")] UnloadingRemarksCreated = 7,
		[PrimaryKey("cbfecd06-2788-41cf-a30d-9f8e00aa0bf7")] UnloadingRemarksAwaitingTransmission = 8,
		[PrimaryKey("f58f7dab-0e66-4d64-a4ff-9f8e00aa1d0e")] UnloadingRemarksTransmitted = 9,
		[PrimaryKey("cc3b50bc-3a7f-4800-ab76-9f8e00aa2c6a")] UnloadingRemarksTransmissionFailed = 10,
		[PrimaryKey("52f816c9-93a9-47e0-b628-9f8e00aa3940")] UnloadingInformationRejected = 11,
		[PrimaryKey("69920105-f5da-47df-a434-9f8e00aa448d")] GoodsReleasedFromTransit = 12,
		// Names that the orchestration engine's workflows of other versions (199) set; written for the build, each the same row as the member it names.
		AwaitingTransmission = ArrivalAwaitingTransmission,
		/// <summary>
		/// These aliases carry no attribute, so GetEnum, which only matches attributed fields,
		/// returns the member they name; the numeric value is the same either way.
		/// </summary>
		TransmissionFailed = ArrivalTransmissionFailed,
		Transmitted = ArrivalTransmitted,
		NctsArrivalGoodsReleasedFromTransit = GoodsReleasedFromTransit,
	}
}
