/*
 * Lists the DEP header states as int-backed members numbered 1 to 18, each tied to a GUID by a
 * PrimaryKey attribute. IDepHeaderDirectDataRow.DepStateID accepts a member in place of a Guid.
 */
namespace CYRETIX.Sequoia.DirectDataAccess
{
    public enum DepStateEnum : int
	{
		/// <summary>
		/// None keeps 0 and has no attribute, so a default-initialised field holds a value with no
		/// GUID behind it.
		/// </summary>
		None = 0,
		[PrimaryKey("2fad05d8-5779-4839-a137-9e8400d6bf0f")]AwaitingCustomsStatus = 1,
		[PrimaryKey("7e2e4fc0-f388-44ae-9c1d-9e8400e967d8")]NoDeclarationMade = 2,
		[PrimaryKey("9b01a7de-908e-4de8-a1d6-9e8400e99547")]DepartedInland = 3,
		[PrimaryKey("adad4a73-601f-4707-9f76-9e8400e9a89c")]DeclarationErrorDetectedByAnotherSystem = 4,
		[PrimaryKey("304334fa-e0bf-4316-983d-9e8400e9bf3e")]DeclarationReprocessingError = 5,
		[PrimaryKey("89cb21e1-e822-492d-96e9-9e8400e9e199")]AwaitingRelease = 6,
		[PrimaryKey("9aea8a2f-6e3b-4d37-9d6b-9e8400e9ee56")]CancellationRequested = 7,
		[PrimaryKey("99c092b6-aa21-49c9-a940-9e8400e9fc53")]Detained = 8,
		[PrimaryKey("ce6a7a61-9880-44d4-b93a-9e8400ea0414")]Queried = 9,
		[PrimaryKey("8738f15b-4f12-43f2-8951-9e8400ea11fa")]PermittedToProgress = 10,
		[PrimaryKey("8d23bf1f-c131-40d4-9103-9e8400ea1bc9")]Departed = 11,
		[PrimaryKey("49603228-4f58-4255-b390-9e8400ea26a2")]SeizedDestroyedOrReleasedToQw = 12,
		[PrimaryKey("43434da8-a41f-4280-a430-9e8400ea3645")]DeclarationCancelled = 13,
		[PrimaryKey("0913e099-421e-4894-af6e-9e8400ea40e8")]RequestToCancelDeclaration = 14,
		[PrimaryKey("fcdf9eb5-f1f9-48b1-af45-9e8400ea4d39")]ConsolidationOpen = 15,
		[PrimaryKey("3dc95af2-c3e8-4dd8-b9b7-9ee500defd56")]ConsolidationStatusUnknown = 16,
		[PrimaryKey("563e89f0-498f-4cac-afee-9f120097954a")]AwaitingWithdrawal = 17,
		/// <summary>
		/// Created is 18, the highest value. The alias below adds no new number: Submitted equals
		/// AwaitingCustomsStatus (1), ToString on 1 may return either name, and the alias field
		/// declares no PrimaryKey attribute of its own.
		/// </summary>
		[PrimaryKey("c9bba0ba-c420-4cb4-a854-a15800a46e0f")]Created = 18,
		// Names that the orchestration engine's workflows of other versions (199) set; written for the build, each the same row as the member it names.
		Submitted = AwaitingCustomsStatus,
	}
}
