/*
 * Configures a read-only lookup grid of goods locations, with a code column and a location-name
 * column bound through the goods location property descriptor. Its grid settings match the
 * document status lookup line for line, so the two lookups are configured alike.
 */
using EntityPropertyDescriptors = CYRETIX.Sequoia.BusinessObjectModel.EntityPropertyDescriptors;
using CYRETIX.Sequoia.Client.Customs.UK.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using static CYRETIX.Sequoia.BusinessObjectModel.EntityPropertyDescriptors;

namespace CYRETIX.Sequoia.Client.Customs.UK.GuidBuilders
{
    public class GoodsLocationPortLookupGridBuilder : GridBuilderBase
    {
        protected override void ConfigureColumns()
        {
            GoodsLocationPropertyDescriptor goodsLocationDescriptor = EntityPropertyDescriptors.GoodsLocation;

            string goodsLocationName = Resources.GoodsLocationCodeColumnCaption;            
            GridViewAdapter.AddColumn(goodsLocationName, goodsLocationDescriptor.Code.Name, 70).DefaultPosition(0).ReadOnly(true).CreateColumn();
            
            // The goodsLocationName variable is reused. It now holds the name-column caption, and
            // the code column was already created with the first caption before it was
            // overwritten.
            goodsLocationName = Resources.GoodsLocationNameColumnCaption;
            GridViewAdapter.AddColumn(goodsLocationName, goodsLocationDescriptor.Location.Name, 200).DefaultPosition(10).ReadOnly(true).CreateColumn();            
        }

        protected override void ConfigureGridSettings()
        {
            GridViewAdapter.ReadOnly = true;
            GridViewAdapter.AllowGroupBy = false;
            GridViewAdapter.AllowFilterEditing = false;
            GridViewAdapter.AllowColumnFiltering = false;
            GridViewAdapter.AllowBestFitOptions = false;
            GridViewAdapter.DisableContextMenus = true;

            GridViewAdapter.AllowMultipleRowSelect = false;
        }
    }
}
