namespace CYRETIX.Sequoia.Client.Interface.Constants
{
    /// <summary>
    /// This type defines constants for category names in order to prevent potential mistakes typing
    /// the magic strings elsewhere in code.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage(
        System.DiagnosticIdConstants.FxCopMsDn,
        System.DiagnosticIdConstants.CA1034_nested_types_should_not_be_visible,
        Justification = System.DiagnosticIdConstants.PurposeNameLookUp)]
    public class CategoryNames
    {
        /// <summary>
        /// Specifies the category name for the main menu.
        /// </summary>
        public const string MainMenu = "Main Menu";

        /// <summary>
        /// Specifies the category name for the navigation menu.
        /// </summary>
        public const string Navigation = "Navigation";

        /// <summary>
        /// Specifies the category name for the data menu.
        /// </summary>
        public const string DataMenu = "Data Menu";

        /// <summary>
        /// Specifies the category name for the tools menu.
        /// </summary>
        public const string ToolsMenu = "Tools Menu";

        /// <summary>
        /// Specifies the category name for the help menu.
        /// </summary>
        public const string HelpMenu = "Help Menu";
        /// <summary>
        /// Specifies the category name for the module navigation commands.
        /// </summary>
        public const string ErtsMenu = "ErtsList";

        /// <summary>
        /// Specifies the category name for the receipt multiple navigation commands.
        /// </summary>
        public const string ReceiptMultipleMenu = "ReceiptMultipleMenu";

        /// <summary>
        /// Specifies the category name for the declaration module navigation commands.
        /// </summary>
        public const string DeclarationMenu = "DeclarationList";

        /// <summary>
        /// Specifies the category name for the Erts Goods on hand module navigation commands.
        /// </summary>
        public const string ErstGoodsOnHandMenu = "Erts Goods On Hand List";

        /// <summary>
        /// Specifies the category name for the FullTemplate module navigation commands.
        /// </summary>
        public const string FullTemplatesMenu = "Full Templates Menu";

        /// <summary>
        /// Specifies the category name for the ItemTemplate module navigation commands.
        /// </summary>
        public const string ItemTemplatesMenu = "Item Templates Menu";

        /// <summary>
        /// Specifies the category name for the CCS-UK agent commands.
        /// </summary>
        public const string TorroVikCategory = "CCS-UK Agent";

        /// <summary>
        /// Specifies the category name for the Customs Tariff Browser commands.
        /// </summary>
        public const string CustomsTariffBrowserMenu = "Customs Tariff Browser";

        /// <summary>
        /// Specifies the category name for the job commands.
        /// </summary>
        public const string JobCategory = "CCS-UK Agent";

        /// <summary>
        /// Specifies the category name for the customs warehousing module navigation commands.
        /// </summary>
        public const string CustomsWarehousingMenu = "CustomsWarehousingList";

        /// <summary>
        /// Specifies the category name for the Transit module navigation commands.
        /// </summary>
        public const string CtcTransitMenu = "Transit";

        /// <summary>
        /// Specifies the category name for the Fallback navigation menu commands.
        /// </summary>
        public const string AirlineFallbackMenu = "Fallback Menu";

        /// <summary>
        /// Specifies the category name for the safety and security declaration module navigation commands.
        /// </summary>
        public const string SafetyAndSecurityDeclarationMenu = "SafetyAndSecurityDeclarationList";

        /// <summary>
        /// Specifies the category name for the CDS Declaration module navigation commands.
        /// </summary>
        public const string FindCdsOleDeclarationMenu = "FindCdsOleDeclarationMenuList";

        /// <summary>
        /// Specifies the category name for the ICS declaration module navigation commands.
        /// </summary>
        public const string IcsDeclarationMenu = "IcsDeclarationList";
    }
}
