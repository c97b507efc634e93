namespace CYRETIX.Sequoia.DirectDataAccess
{
	public enum ConsolidationStateEnum
	{
		None = 0,
		[PrimaryKey("8a22bdac-846c-4fa8-8171-9e4b00e2663d")] ConsolidationCreated = 1,
		[PrimaryKey("eac03b2e-7c0c-4e88-8ad0-9e4b00e274b7")] FinalisationInProgress = 2,
		[PrimaryKey("06b1694f-6c97-46a6-be0f-9e4b00e27b61")] ConsolidationFinalised = 3,
		[PrimaryKey("be4a9a24-f35c-4589-8d1f-9e79011d8065")] ConsolidationUnfinalised = 4,
		[PrimaryKey("8d4fc265-a528-45a4-8eb0-9f49007145bb")] ErrorInFinalisation = 5,
		// Names that the orchestration engine's workflows of other versions (199) set; written for the build, each the same row as the member it names.
		Finalised = ConsolidationFinalised,
		FinalisationFailed = ErrorInFinalisation,
	}
}
