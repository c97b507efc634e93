namespace CYRETIX.Sequoia.BusinessObjectModel.CcsukInventoryQuery
{
    public enum ResponseRecordType
    {
        AwaitingResponse = 0,
        ConsignmentRecord = 1,
        SkeletonRecord = 2,
        NoMatchingRecord = 3,
        // The name 199's SendCukfsrFsrToCcsukWorkflow tests for its branch MatchingConsignmentIsNotFound; written for the build.
        ConsignmentRelatingToAirway = NoMatchingRecord,
    }
}
