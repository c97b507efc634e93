/*
 * Text indicators for the apportionment mode. GrossMassIndicator contains a space, so a match
 * needs Gross Mass exactly.
 */
namespace CYRETIX.Sequoia.Common.Domain.Constants
{
    public static class CustomsWarehouseStockDeclarationApportionmentModes
    {
        public const string ValueIndicator = "Value";
        public const string GrossMassIndicator = "Gross Mass";
        public const string NoApportionmentSetIndicator = "";
    }
}
