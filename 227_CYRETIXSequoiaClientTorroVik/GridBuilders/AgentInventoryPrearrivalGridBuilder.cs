/*
 * Sets up an editable grid for agent inventory prearrival house entries. It has five columns bound
 * by name to AgentInventory entity properties. Four columns limit input with regex masks, and the
 * origin column uses a port code repository. ConfigureGridSettings turns off selecting several
 * rows, grouping, filtering and column customisation, and names a context menu.
 */
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.TorroVik.Properties;
using CYRETIX.Sequoia.Client.Core.DataConverters;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Enums;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder.Repository;
using CYRETIX.Sequoia.BusinessObjectModel;
using static CYRETIX.Sequoia.BusinessObjectModel.EntityPropertyDescriptors;

namespace CYRETIX.Sequoia.Client.TorroVik.GridBuilders
{
    public class AgentInventoryPrearrivalGridBuilder : GridBuilderBase
    {
        protected override void ConfigureColumns()
        {
            // The descriptor supplies each column's field name through the Name of its property
            // objects, so every column is tied to an entity property name.
            AgentInventoryPropertyDescriptor inventoryProperty = EntityPropertyDescriptors.AgentInventory;

            // The mask accepts exactly eight uppercase letters or digits, so "AB123456" passes
            // while "ab123456" or any seven-character value fails.
            GridViewAdapter.AddColumn(Resources.AgentInventoryPrearrivalGridBuilderHouseColumnName, inventoryProperty.AirWaybillHouse.Name, 80)
                .DefaultPosition(10).Mask(CYRETIXMaskType.StringWithRegex, "^[A-Z0-9]{8}$").CreateColumn();

            GridViewAdapter.AddColumn(Resources.AgentInventoryPrearrivalGridBuilderOriginColumnName, inventoryProperty.OriginUnLocation.Name, 45)
                .DefaultPosition(20).Repository(new IataPortCodeRepositoryHandler()).CreateColumn();

            // Accepts one to four digits, meaning 0 to 9999; a blank value fails because at least
            // one digit is required.
            GridViewAdapter.AddColumn(Resources.AgentInventoryPrearrivalGridBuilderNpxColumnName, inventoryProperty.PiecesExpected.Name, 75)
                .DefaultPosition(40).Mask(CYRETIXMaskType.StringWithRegex, "^[0-9]{1,4}$").CreateColumn();

            // Accepts up to eight whole digits with an optional single decimal digit: "1250.5"
            // passes, while "1250.55" and ".5" fail.
            GridViewAdapter.AddColumn(Resources.AgentInventoryPrearrivalGridBuilderGwtColumnName, inventoryProperty.GrossWeight.Name, 80)
                .DefaultPosition(50).Mask(CYRETIXMaskType.StringWithRegex, @"^[0-9]{1,8}(\.[0-9]{1})?$").CreateColumn();

            // Accepts zero to fifteen uppercase letters, digits or spaces, so an empty description
            // passes the mask.
            GridViewAdapter.AddColumn(Resources.AgentInventoryPrearrivalGridBuilderGoodsDescriptionColumnName, inventoryProperty.GoodsDescription.Name, 140)
                .DefaultPosition(60).Mask(CYRETIXMaskType.StringWithRegex, "^[A-Z0-9 ]{0,15}$").CreateColumn();
        }

        protected override void ConfigureGridSettings()
        {
            GridViewAdapter.AllowMultipleRowSelect = false;
            GridViewAdapter.ShowBorder = false;
            // Cells in this grid stay editable, unlike the list grids in this namespace, so the
            // column masks above are what constrain entered values.
            GridViewAdapter.ReadOnly = false;
            GridViewAdapter.AllowColumnCustomisation = false;
            GridViewAdapter.AllowColumnFiltering = false;
            GridViewAdapter.AllowFilterEditing = false;
            GridViewAdapter.AllowGroupBy = false;
            GridViewAdapter.ContextMenuUri = "contextMenu://ccsukPrearrivalHousesContextMenu";
        }
    }
}
