/*
 * Holds one freight apportionment choice whose DisplayValue is both its shown text and its
 * ToString result.
 */
namespace CYRETIX.Sequoia.Client.CustomsWarehousing.StockRecordEditor.ViewObjects
{
    public class StockDeclarationFreightApportiomentModeViewObject
    {
        public string DisplayValue { get; set; }

        public override string ToString()
        {
            return DisplayValue;
        }
    }
}
