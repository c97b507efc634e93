/*
 * Contract for a preview that is handed a house barcode label view object as its data source.
 */
namespace CYRETIX.Sequoia.Client.Transportation.BarCodeLabel
{
    public interface IHouseAwbLabelPreview
    {
        void SetDataSource(HouseBarCodeLabelViewObject dataSource);
    }
}
