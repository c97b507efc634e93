namespace CYRETIX.Sequoia.BusinessObjectModel.CcsukInventoryQuery
{
    public enum ResponseRecordType
    {
        AwaitingResponse = 0,
        ConsignmentRecord = 1,
        SkeletonRecord = 2,
        NoMatchingRecord = 3
    }
}
