namespace CYRETIX.Sequoia.DirectDataAccess
{
	public enum DeclarationStatusEnum
	{
		None = 0,
		[PrimaryKey("9dacd232-d0e7-4bf6-adac-9c4700a46930")] Created = 1,
		[PrimaryKey("5879c7dc-bda2-43ea-895f-9c4700a47c8c")] AwaitingTransmission = 2,
		[PrimaryKey("323c883d-ae9e-47f0-8b2d-9c4700a4856e")] Submitted = 3,
		[PrimaryKey("fed4d500-317e-421f-ad9e-9c4700a4abe8")] Accepted = 4,
		[PrimaryKey("2bc74118-6bb7-4790-b922-9c4700a4b51f")] AcceptedAndDetained = 5,
		[PrimaryKey("cf6d5848-8089-48a3-b854-9c4700a4bc20")] AcceptedAndPermittedToProgress = 6,
		[PrimaryKey("05dd790d-5765-43db-89cc-9c4700a4c353")] AcceptedAndDeparted = 7,
		[PrimaryKey("dab6abf2-5ab7-47e0-84f6-9ca8009439bb")] AcceptedAndReleasedToQueenSWarehouse = 8,
		[PrimaryKey("accfed81-eace-45b9-bfee-9ca900896c83")] AcceptedAndFinalised = 9,
		[PrimaryKey("09adbf33-193d-4862-8dcc-9ca900897f84")] AcceptedAndSiezed = 10,
		[PrimaryKey("1dbbf978-ab11-45b4-803f-9ca900899c52")] AcceptedAndDestroyed = 11,
		[PrimaryKey("51b575b0-a3d1-4212-89bd-9ca90089aeee")] AcceptedAndCleared = 12,
		[PrimaryKey("1b6b4588-c223-4b57-8626-9ca90089c2d9")] Lodged = 13,
		[PrimaryKey("612e3f44-9fbb-4564-9d50-9ca90089d131")] LodgedAndQueried = 14,
		[PrimaryKey("57349683-a4ea-46ef-9b56-9ca90089dfe7")] LodgedAndDetained = 15,
		[PrimaryKey("2fc8b72e-465c-4a6d-8c54-9ca90089effd")] LodgedAndAwaitingDeletion = 16,
		[PrimaryKey("3c7231d4-b60b-498b-8a75-9ca9008a09f7")] CancellationRequested = 17,
		[PrimaryKey("bb62d05e-0f06-40e6-b7b2-9ca9008a2cb6")] ErrorsReported = 18,
		[PrimaryKey("892405f1-7a11-4dbe-983a-9ca9008a8bb4")] AcceptedWithErrors = 19,
		[PrimaryKey("1bd1f0cf-8d7b-4c49-8a66-9ca9008a9b33")] LodgedWithErrors = 20,
		[PrimaryKey("9837707e-cbd1-4f55-82c0-9ca9008b0c71")] TransmissionFailed = 21,
		[PrimaryKey("653d1492-5dc4-4b92-8523-9ca9008b3653")] CancelationRequestedAwaitingTransmission = 22,
		[PrimaryKey("7fb60ce3-380a-4bac-90b9-9ca9008b79d7")] LodgedAndAwaitingCancellation = 23,
		[PrimaryKey("dbcc0aa1-574c-4b8b-b008-9ca9008b9a6b")] AcceptedAndAwaitingCancellation = 24,
		[PrimaryKey("104d920d-56c5-461e-ab66-9ca9008c0c73")] LodgedAndCancellationRefused = 25,
		[PrimaryKey("4af06e3f-9b4f-4eee-9ab8-9ca9008c1f8c")] AcceptedAndCancellationRefused = 26,
		[PrimaryKey("23b29eed-a9ca-4d3c-b850-9ca9008c7944")] AcceptedAndQueried = 27,
		[PrimaryKey("80a486b0-3bd0-4b23-927a-9d6600955c6c")] InventoryFailure = 28,
		[PrimaryKey("c63ab3c5-3fb9-4e7c-8c9e-9ee200d148f1")] MucrClosed = 29,
		[PrimaryKey("d32f71ea-bfff-404d-a07f-9ee200d15434")] MucrOpen = 30
	}
}
