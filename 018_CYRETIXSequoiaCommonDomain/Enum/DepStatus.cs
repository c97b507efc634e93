/*
 * Every status carries an explicit value from 0 to 35, so a stored or exchanged number stays tied
 * to the same name whatever the member order. AwaitingCustomsStatus is 0, which is also the value
 * of an unset field. ArrivalReported shares 28 with ArrivalHasBeenNotified, so the two compare
 * equal, and ToString of 28 may return either name.
 */
namespace CYRETIX.Sequoia.Common.Domain.Enum
{
	/// <summary>
	/// Declared export process statuses
	/// </summary>
	public enum DepStatus
	{
		AwaitingCustomsStatus = 0,
		NoDeclarationMade = 1,
		DepartedInland = 2,
		DeclarationErrorDetectedByAnotherSystem = 3,
		DeclarationReprocessingError = 4,
		AwaitingRelease = 5,
		CancellationRequested = 6,
		Detained = 7,
		Queried = 8,
		PermittedToProgress = 9,
		Departed = 10,
		SeizedDestroyedReleasedToQw = 11,
		DeclarationCancelled = 12,
		RequestToCancelDeclaration = 13,
		ConsolidationOpen = 14,
		ConsolidationStatusUnknown = 15,
		AwaitingWithdrawal = 16,
		Created = 17,
		NoMatchingDeclarationFound = 18,
		MultipleMatchingDeclarationsFound = 19,
		IdentifierFormatError = 20,
		ImportMovement = 21,
		ResponseSent = 22,
		ResponseSendFailed = 23,
		ArrivalAgainstLocalMovementRecord = 24,
		ArrivalAgainstDiscontinuedMovement = 25,
		ArrivalAgainstNonMovementDeclaration = 26,
		ProceedWithMovement = 27,
		ArrivalHasBeenNotified = 28,
		TimedOutAwaitingPositiveCustomsStatus = 29,
		ArrivalUnnotifiedByTheUser = 30,
		NoOutboundMovement = 31,
		DuplicateArrivalRejected = 32,
		StopWindowBegun = 33,
		StopWindowClosedFailedToComplete = 34,
		SiteCutOffWindowClosedFailedToComplete = 35,
		// the name the export MPE (122) sets once the arrival (UKCINV EAL) is sent
		ArrivalReported = ArrivalHasBeenNotified,
	}
}
