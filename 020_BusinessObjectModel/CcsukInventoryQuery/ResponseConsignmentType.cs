namespace CYRETIX.Sequoia.BusinessObjectModel.CcsukInventoryQuery
{
    public enum ResponseConsignmentType
    {
        Basic = 0,
        Master = 1,
        House = 2,
        Split = 3,
        BasicConsignment = Basic, MasterConsignment = Master // the names 227's QueryInventoryService gives them (written for the build)
    }
}
