namespace CYRETIX.Sequoia.Client.CustomsWarehousing.Constants
{
    internal static class ActionCommandNames
    {
        internal static string
            ViewStockRecord = "action://customsWarehouse/ViewStockRecord";

        /// <summary>
        /// The path here starts with a lower-case letter, unlike the others, so any copy of this
        /// URI compared case-sensitively must keep that case.
        /// </summary>
        internal static string
            ProcessRemovalDeclarations = "action://customsWarehouse/processRemovalDeclarations";

        internal static string ChangeOwner = "action://customsWarehouse/ChangeOwner";
        internal static string AdjustStock = "action://customsWarehouse/AdjustStockRecord";

        internal static string RemoveStockRecord = "action://customsWarehouse/RemoveStockRecord";

        internal static string
            CreateStockRecord = "action://customsWarehouse/CreateStockRecord";
    }
}
