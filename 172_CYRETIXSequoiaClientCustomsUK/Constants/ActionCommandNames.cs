/*
 * Fixed names for module actions and lists, such as open declaration, tariff browser and template
 * lists; they are static fields, not constants.
 */
namespace CYRETIX.Sequoia.Client.Customs.UK.Constants
{
    static class ActionCommandNames
    {
        internal static string FullTemplatesListName = "FullTemplatesList";
 
        internal static string ItemTemplatesListName = "ItemTemplatesList";

        internal static string AgentInventoryList = "CCS-UK Inventory";

        internal static string OpenDeclarationName = "Open Declaration";
        
        internal static string CustomTariffBrowserName = "Customs Tariff Browser";

        internal static string DeclarationQueryBuilderName = "Find Declaration";

        internal static string ArriveDeclarationsListName = "Arrive Declarations";
    }
}
