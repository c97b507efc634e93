namespace CYRETIX.Sequoia.BusinessObjectModel.CcsukInventoryQuery
{
    public enum ResponseConsignmentType
    {
        Basic = 0,
        Master = 1,
        House = 2,
        Split = 3
    }
}
