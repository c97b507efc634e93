/*
 * Holds the consignor and consignee of one declaration item, as listed under
 * DeclarationDataPoco.Items.
 */
namespace CYRETIX.Archiving.ServiceModel.Types
{
    public class DeclarationItemDataPoco
    {
        public string Consignor { get; set; }
        public string Consignee { get; set; }
    }
}
