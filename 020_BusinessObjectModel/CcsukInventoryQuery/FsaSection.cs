/*
 * Two-valued section selector in which Old is zero, so Old is the default.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel.CcsukInventoryQuery
{
    public enum FsaSection
    {
        Old = 0,
        New = 1
    }
}
