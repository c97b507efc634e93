/*
 * Holds identifier strings for ICS entry states: pre-lodged entries, queries, amendments,
 * clearance, detention, departure and exit, cancellation and auto-deletion. The values are
 * strings, not Guid values, so == or a switch compares them ordinally and case-sensitively and
 * matches only text with the same letter case. Each stage is split into finely separated constants
 * with different values. A check for a broad condition such as queried, cleared or detained must
 * name every constant it means to accept.
 */
namespace CYRETIX.Sequoia.Common.Domain.Constants
{
    public class IcsCodes
    {
        /// <summary>
        /// Pre-lodged states run from here to PreLodgedEntryDischargedFromDetention. They use
        /// different values from the later entry states, so a pre-lodged query state does not equal
        /// EntryQueriedForTheFirstTime.
        /// </summary>
        public const string EntryAcceptedAsPreLodged = "68ecdd4d-2f1f-4a7f-90a7-9caa00eff303";
        /// <summary>
        /// The first-time and second-or-subsequent query states are distinct values. Code that asks
        /// whether a pre-lodged entry is queried at all has to test both.
        /// </summary>
        public const string PreLodgedEntryQueriedForTheFirstTime = "F7137212-eba5-49bc-a0cc-9d2900efa614";
        public const string PreLodgedEntryQueriedForTheSecondOrSubsequantTime = "2cb043d3-3252-42d8-a532-9d2900efe6c3";
        /// <summary>
        /// Voluntary amendment and amendment in response to a query each have their own first and
        /// later variants: four values in all.
        /// </summary>
        public const string PreLodgedEntryVoluntarilyAmendedForTheFirstTime = "88272483-7e54-43be-9ecd-9d2900f0087c";
        public const string PreLodgedEntryVoluntarilyAmendedForTheSecondOrSubsequantTime = "A03bb0cd-b87b-43af-bf08-9d2900f02647";
        public const string PreLodgedEntryAmendedInResponseToTheFirstQuery = "D69d8949-a763-446c-a508-9d2900f06508";
        public const string PreLodgedEntryAmendedInResponseToTheSecondOrSubsequantTime = "41c721b2-fd22-45e8-98d2-9d2900f0a0d9";
        public const string PreLodgedQueryOnEntryResolvedWithoutAmendmentByInputOfResponse = "Ba0d7381-c645-4133-812c-9d2900f0fb4a";
        /// <summary>
        /// Detention of a pre-lodged entry and detention of an entry are separate values: compare
        /// this one with EntryDetainedForInvestigation further down.
        /// </summary>
        public const string PreLodgedEntryDetainedForInvestigation = "71c2b34f-044f-47ea-b23c-9d2900f11e7c";
        public const string PreLodgedEntryDischargedFromDetention = "7445f28f-e8c2-44f4-8f61-9d2900f130ff";
        public const string EntryInInitialStateFollowingLegalAcceptanceOrFollowingTheNotificationOfGoodsArrivalWhereTheEntryIsNotQueried = "18574eb5-ab99-404b-ad57-9d2900f145a9";
        /// <summary>
        /// Automatic and manual clearance are separate values. Manual clearance is spread over
        /// several constants by what came before it, so a test for cleared must list each clearance
        /// constant it accepts.
        /// </summary>
        public const string EntryAutomaticallyCleared = "617bb23f-3c53-4a97-9c54-9d2900f1cb7a";       
        public const string EntryManuallyClearedWithoutAmendmentOtherThanAutomaticallyAuthorisedAmendments = "902d3a35-4147-4553-be48-9d2900f1d9ec";
        public const string EntryManuallyClearedAfterDocumentationQueryRaisedAndSatisfactorilyAnsweredWithoutAmendment = "8001816b-7338-4e27-8210-9d2900f1fb7e";
        public const string EntryReleasedToQueensWarehouse = "D49a7420-20c9-4812-9308-9d2900f22504";
        public const string EntryFinalisedAfter6Months = "5e1ff83d-e2a3-4ed6-a974-9d2900f23559";
        public const string EntrySeized = "A1ae4918-90a8-415d-bfc5-9d2900f24576";
        public const string EntryDetainedForInvestigation = "0db61c8d-9254-415f-84c2-9d2900f24d91";
        public const string EntryDestroyed = "B52cb7af-6d76-4368-b110-9d2900f258d9";
        /// <summary>
        /// The CieNonInventoryLinked constants form their own set next to the general amended,
        /// queried and manually cleared states.
        /// </summary>
        public const string EntryAmendedCieNonInventoryLinked = "F8911a51-43fb-4df2-88cd-9d2900f2881d";
        public const string EntryManuallyClearedAfterVoluntaryAmendmentCieNonInventoryLinked = "C26ef1f6-0d71-48fb-a715-9d2900f2a6f6";
        public const string EntryQueriedCieNonInventoryLinked = "905d352f-4618-4022-aebc-9d2900f2cc7b";
        public const string EntryManuallyClearedAfterNonVoluntaryAmendmentCieNonInventoryLinked = "Aa6748b1-56d2-4758-8cf3-9d2900f2dd09";
        public const string EntryReadyForClearanceRequestForPaymentIssuedCieNonInventoryLinked = "8a23fb8d-4e5f-4518-98d4-9d2900f2fef0";
        public const string EntryDischargedForDetention = "335b49fa-44b8-47e1-8595-9d2900f31f21";
        public const string EntryManuallyClearedWithOverrideOfInventoryCheckFailureOrWhereAnInventoryMatchIsNotEstablished = "4fe2f710-6f83-4e4e-ba91-9d2900f336b4";       
        public const string EntryVoluntarilyAmendedAmendmentNotAutomaticallyAuthorised = "B6132b52-38c7-4aed-8150-9d2900f36758";   
        public const string EntryManuallyClearedAfterVoluntaryAmendmentNotAutomaticallyAuthorised = "Ab2d121d-23ef-47d3-8918-9d2900f385d1";            
        public const string EntryVoluntarilyAmendedAmendmentAutomatciallyAuthorised = "E90984d7-fac6-46fb-9277-9d2900f3aa05";        
        public const string EntryQueriedForTheFirstTime = "1f17e6d5-dab8-42f7-9ccd-9d2900f3d134";
        public const string FirstQueryOnEntryResolvedByAmendmentOrInputOfResponse = "E2252a2f-b63e-492c-b128-9d2900f3dbf5";
        public const string EntryManuallyClearedFollowingResolutionOfTheFirstQuery = "A5031e15-0eef-431a-a43c-9d2900f3f427";
        public const string EntryQueriedForTheSecondOrASubsequantTime = "6e4f8f09-3eaa-4a31-b8ef-9d2900f40fcc"; 
        public const string SecondOrASubsequantQueryOnEntryResolvedByAmendmentOrInputOfResponse = "B2e8887e-31b4-437a-bcd8-9d2900f42283";       
        public const string EntryManuallyClearedFollowingResolutionOfTheSecondOrSubsequantQuery = "3aa71135-d271-4535-845a-9d2900f448ad";
        /// <summary>
        /// Permission to progress has one value for the automatic case and one for the manual case.
        /// </summary>
        public const string EntryGrantedPermissionToProgressAutomaticallyByTheSystemToProgressFromOfficeOfExportOrAnyOtherLocation = "2ca7bba2-a8c6-480b-8f57-9d2900f4692a";
        public const string EntryGrantedPermissionToProgressManuallyByCustoms = "5f1c1ac7-76e3-47e5-a103-9d2900f49fcb";
        /// <summary>
        /// From here to ConfirmationOfGoodsExitFromEuOfficeOfExit the values cover departure and
        /// exit. This includes the state reached when departure is assumed after a timeout.
        /// </summary>
        public const string S0ReportGeneratedToDeclarantAsNoConfirmationOfExitVerifiedFromOfficeOfExit = "7e49c32a-70a1-4f8f-9232-9d2900f4b47b";
        public const string NotificationOfDepartureOfGoods = "0bd72f98-9492-4292-b895-9d2900f4dafd";
        public const string EntryAssumedByChiefToHaveDepartedFollowingExpiryOfTimeout = "E17f1d24-b10f-408a-a5fd-9d2900f4ec61";
        public const string ConfirmationOfGoodsExitFromEuOfficeOfExit = "114f09d7-8256-42fb-8304-9d2900f50df0";
        /// <summary>
        /// Cancellation has a request value, a cancelled value and a refused value, so a pending
        /// request is not EntryCancelled.
        /// </summary>
        public const string CancellationOfEntryRequestNbOnlySetForAPreLodgedDeclarationWhenCancellationIsSubjectToCustomsApproval = "2c4bd4d2-8fda-4cb8-a351-9d2900f52504";
        public const string EntryCancelled = "7d3ea5cc-b24d-4260-8b92-9d2900f5647f";
        public const string EntryCancellationRefused = "F95400f5-a8a4-4b72-bcd2-9d2900f56fdb";
        /// <summary>
        /// The auto-deletion warning and the auto-deleted state are separate values, so the warning
        /// alone does not mark an entry as deleted.
        /// </summary>
        public const string AutoDeletionWarningIssuedPAppliedToAnExportPreLodgementForWhichAP9HasBeenProduced = "873db59d-7fde-4123-966f-9d2900f582d4";
        public const string EntryAutoDeletedAppliedToAnExportPreLodgementOnTheFinalGenerationWhichHasBeenDeleted = "2a37ec9d-4e0f-43f6-b199-9d2900f5bfc9";
    }
}
