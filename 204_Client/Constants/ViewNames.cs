namespace CYRETIX.Sequoia.Client.Transportation.Constants
{
    /// <summary>
    /// The class is public, but every member is an internal const, so the keys can be used only
    /// inside this assembly and are compiled into each place that reads them.
    /// </summary>
    public class ViewNames
    {
        internal const string CollectionNoteEditor = "view://collectionNoteEditor";
        internal const string DeliveryNoteEditor = "view://deliveryNoteEditor";

        internal const string IataOtherChargeCodeMaintenance = "view://iataOtherChargeCodeMaintenance";

        internal const string BarCodeLabelEditor = "view://barCodeLabelEditor";
        internal const string ConsignmentSecurityDeclarationEditor = "view://consignmentSecurityDeclarationEditor";
        internal const string HouseBarCodeLabelEditor = "view://HouseBarCodeLabelEditor";
        internal const string OceanDocumentationEditor = "view://oceanDocumentationEditor";
        internal const string BillOfLadingLabelEditor = "view://billOfLadingLabelEditor";
        internal const string AirWaybillStockEditor = "view://airWaybillStockEditor";
        internal const string CollectionDeliveryNoteSelectorView = "view://collectionDeliveryNoteSelectorView";

    }
}
