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
        // The names 227's query page (QueryController, ResultPresenter, QueryInventoryService) gives them; written for the build.
        // H1 is a consignment CCS-UK names but does not detail (as a skeleton), H2 a detailed one; Missing is the master added in its place.
        Busy = AwaitingResponse, Detail = ConsignmentRecord, H2 = ConsignmentRecord, Skeleton = SkeletonRecord, H1 = SkeletonRecord,
        Missing = SkeletonRecord, NoData = NoMatchingRecord,
    }
}
