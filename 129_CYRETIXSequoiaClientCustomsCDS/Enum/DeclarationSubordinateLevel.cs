/*
 * Separates header-level from item-level declaration data. Header is 0 and is the default.
 */
namespace CYRETIX.Sequoia.Client.Customs.CDS.Enum
{
    public enum DeclarationSubordinateLevel
    {
        Header,
        Item
    }
}
