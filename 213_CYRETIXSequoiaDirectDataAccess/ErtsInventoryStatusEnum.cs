/*
 * Lists the ERTS inventory statuses as int-backed members numbered 1 to 29, each tied to a GUID by
 * a PrimaryKey attribute, plus two aliases that reuse existing values.
 * IErtsInventoryDirectDataRow.ErtsInventoryStatusID accepts a member in place of a raw Guid.
 */
namespace CYRETIX.Sequoia.DirectDataAccess
{
    public enum ErtsInventoryStatusEnum : int
	{
		/// <summary>
		/// None is 0, the value of an uninitialised field, and carries no attribute, so it has no
		/// GUID behind it.
		/// </summary>
		None = 0,
		[PrimaryKey("25ce1182-a758-461a-91e8-9b2a00988aad")]GoodsPartiallyDelivered = 1,
		[PrimaryKey("c37da06e-1453-4f5f-8328-9b2a0098a2f4")]GoodsDelivered = 2,
		[PrimaryKey("0a8a2c5f-b239-4cae-bced-9b2a0098b3aa")]GoodsDiscrepancy = 3,
		[PrimaryKey("e88e6350-071c-4506-9730-9b2a0098c76d")]ConsignmentReleased = 4,
		[PrimaryKey("c843a64d-9c4c-41b9-8d1a-9b2a0098ea6f")]ConsignmentSeizedDestroyedOrRetainedByCustoms = 5,
		[PrimaryKey("f16a177d-74f9-408b-ab77-9b2a009914c6")]ConsignmentQueriedDetained = 6,
		[PrimaryKey("8d87b9a9-4b61-43ee-af68-9beec7941560")]ConsignmentAwaitingRelease = 7,
		/// <summary>
		/// AwaitingRenomination (8) shares its value with the AwaitingConfirmation alias, so a test
		/// against either name matches the same status.
		/// </summary>
		[PrimaryKey("0c43fbbd-db28-42b0-9b1b-9ca800fd7ac2")]AwaitingRenomination = 8,
		[PrimaryKey("ebadb96a-1c33-4390-b1e2-9ca800fdc188")]AwaitingSplit = 9,
		[PrimaryKey("5a95324b-b93a-4db4-91b7-9ca800fe3753")]ConsignmentAwaitingGoodsInspection = 10,
		[PrimaryKey("cdcec09a-0078-4022-9688-9ca800fe77e4")]InventoryError = 11,
		[PrimaryKey("54935c72-239c-4eb1-867e-9ca800fe8d95")]TransmissionFailed = 12,
		[PrimaryKey("a44326e1-a4e7-46ec-b227-9cb500bf8976")]AwaitingCreation = 13,
		[PrimaryKey("14dcd793-9f55-4a16-a27f-9cb500c01357")]AwaitingAmendment = 14,
		[PrimaryKey("2cc0e4e5-a50e-4c1b-b188-9cb500c01acc")]AwaitingDeletion = 15,
		[PrimaryKey("d2137eb1-d5c0-447a-87d1-9cb500df7458")]ConsignmentCreated = 16,
		[PrimaryKey("f73888b6-4bec-4ff9-8875-9cb900edb84e")]ConsignmentSplit = 17,
		[PrimaryKey("883ecb37-3d0f-45a9-8b14-9cb900ee68bd")]SplitConsignmentCreated = 18,
		[PrimaryKey("afac7ae4-b6b1-4401-b22b-9cc400aa143e")]AwaitingCreationAndSplit = 19,
		[PrimaryKey("c67d19d1-a405-43ef-b68c-9cca008b5bfe")]AwaitingSplitDeletion = 20,
		[PrimaryKey("998777c4-dbd2-4bc4-886e-9d28008eb868")]GoodsPartiallyDeliveredAwaitingFurtherDelivery = 21,
		[PrimaryKey("fddc32c7-df58-4911-a12e-9d28008ef910")]ConsignmentReleaseAndAwaitingPartDelivery = 22,
		[PrimaryKey("ed5e2347-74f9-43a7-954e-9d28008f3dcd")]ConsignmentReleasedAndAwaitingDelivery = 23,
		/// <summary>
		/// ConsignmentAwaitingRemovalRequest (24) can also be reached as AwaitingRemovalRequest.
		/// The two compare equal, and ToString on 24 may give either name.
		/// </summary>
		[PrimaryKey("212cb264-9d9c-4295-8703-9d2e00d77e86")]ConsignmentAwaitingRemovalRequest = 24,
		[PrimaryKey("36eb3e38-2945-42c5-86e2-9d2e00d79e3a")]RemovalRequestSent = 25,
		[PrimaryKey("b50bd23f-a48d-40de-bda5-9d3e00e448d2")]PreArrivalCreated = 26,
		[PrimaryKey("4fb53eda-b189-43c3-935c-9d4000a4f428")]UnidentifiedFreight = 27,
		[PrimaryKey("2e341656-17eb-458d-91f4-9d4100b1ac93")]UnidentifiedFreightAwaitingCreation = 28,
		/// <summary>
		/// InterShedTransferBi (29) is the highest numbered member; both aliases after it resolve
		/// to values already in use.
		/// </summary>
		[PrimaryKey("e83d004c-9a54-4db4-8d80-9e150090fbfa")]InterShedTransferBi = 29,
		// Names that the orchestration engine's workflows of other versions (199) set; written for the build, each the same row as the member it names.
		AwaitingRemovalRequest = ConsignmentAwaitingRemovalRequest,
		/// <summary>
		/// AwaitingConfirmation resolves to 8. Neither alias declares a PrimaryKey attribute, so
		/// only the member each one names carries the GUID.
		/// </summary>
		AwaitingConfirmation = AwaitingRenomination,
	}
}
