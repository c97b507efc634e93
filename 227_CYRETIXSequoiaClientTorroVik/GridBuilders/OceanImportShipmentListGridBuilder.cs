namespace CYRETIX.Sequoia.Client.TorroVik.GridBuilders
{
    #region Using Directives

    using CYRETIX.Common;
    using CYRETIX.Sequoia.Client.Core.ShipmentMainPage;
    using CYRETIX.Sequoia.Client.TorroVik.Properties;
    using CYRETIX.Sequoia.Client.Core.DataConverters;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Enums;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;

    #endregion

    /// <summary>
    /// Grid builder for Ocean Import view.
    /// </summary>
    public class OceanImportShipmentListGridBuilder : GridBuilderBase
    {
        #region Protected Methods

        protected override void ConfigureColumns()
        {
            // Add a column to the grid view
            base.GridViewAdapter.AddColumn(Resources.ShipmentTypeColumnCaption, Utilities.GetMemberName<ShipmentListViewObject>(x => x.ShipmentTypeDescription), 120).
                DefaultPosition(100).
                ReadOnly(true).
                CreateColumn();

            // Add a column to the grid view
            base.GridViewAdapter.AddColumn(Resources.ShipmentReferenceColumnCaption, Utilities.GetMemberName<ShipmentListViewObject>(x => x.ShipmentReference), 80).
                DefaultPosition(200).
                ReadOnly(true).
                CreateColumn();

            // Add a column to the grid view
            base.GridViewAdapter.AddColumn(Resources.ShipmentCategoryColumnCaption, Utilities.GetMemberName<ShipmentListViewObject>(x => x.ShipmentCategoryDescription), 150).
                DefaultPosition(300).
                ReadOnly(true).
                CreateColumn();

            // Add a column to the grid view
            base.GridViewAdapter.AddColumn(Resources.ShipmentOriginColumnCaption, "UnboundShipmentListGridOriginColumn", 65).
                DefaultPosition(400).
                UnboundConverter(new ShipmentListOriginPortDataConverter()).
                CreateColumn();

            // Add a column to the grid view
            base.GridViewAdapter.AddColumn(Resources.ShipmentDestinationColumnCaption, "UnboundShipmentListGridDestinationnColumn", 65).
                DefaultPosition(500).
                UnboundConverter(new ShipmentListDestinationPortDataConverter()).
                CreateColumn();

            // Add a column to the grid view
            base.GridViewAdapter.AddColumn(Resources.ShipmentConsignorColumnCaption, Utilities.GetMemberName<ShipmentListViewObject>(x => x.ConsignorName), 150).
                DefaultPosition(600).
                ReadOnly(true).
                CreateColumn();

            // Add a column to the grid view
            base.GridViewAdapter.AddColumn(Resources.ShipmentConsigneeColumnCaption, Utilities.GetMemberName<ShipmentListViewObject>(x => x.ConsigneeName), 150).
                DefaultPosition(700).
                ReadOnly(true).
                CreateColumn();
            
            // Add a column to the grid view
            base.GridViewAdapter.AddColumn(Resources.ShipmentPackagesColumnCaption, Utilities.GetMemberName<ShipmentListViewObject>(x => x.Packages), 60).
                DefaultPosition(800).
                ReadOnly(true).
                CreateColumn();            
            
            // Add a column to the grid view
            base.GridViewAdapter.AddColumn(Resources.ShipmentGrossWeightColumnCaption, Utilities.GetMemberName<ShipmentListViewObject>(x => x.GrossWeight), 80).
                DefaultPosition(900).
                ReadOnly(true).
                CreateColumn();            
            
            // Add a column to the grid view
            base.GridViewAdapter.AddColumn(Resources.ShipmentGoodsDescriptionColumnCaption, Utilities.GetMemberName<ShipmentListViewObject>(x => x.GoodsDescription), 120).
                DefaultPosition(1000).
                ReadOnly(true).
                CreateColumn();        
          
            // Add a column to the grid view
            base.GridViewAdapter.AddColumn(Resources.ShipmentContainerNumbersColumnCaption, Utilities.GetMemberName<ShipmentListViewObject>(x => x.ShipmentContainers), 200).
                DefaultPosition(1100).
                ReadOnly(true).
                CreateColumn();
            
            // Add a column to the grid view
            base.GridViewAdapter.AddColumn(Resources.ShipmentMasterColumnCaption, Utilities.GetMemberName<ShipmentListViewObject>(x => x.Master), 80).
                DefaultPosition(1200).
                DefaultVisible(false).
                ReadOnly(true).
                CreateColumn();

            // Add a column to the grid view
            base.GridViewAdapter.AddColumn(Resources.ShipmentHouseColumnCaption, Utilities.GetMemberName<ShipmentListViewObject>(x => x.House), 80).
                DefaultPosition(1300).
                DefaultVisible(false).
                ReadOnly(true).
                CreateColumn();

            // Add a column to the grid view
            base.GridViewAdapter.AddColumn(Resources.VoyageDateColumnCaption, Utilities.GetMemberName<ShipmentListViewObject>(x => x.ShipmentDate), 80).
                DefaultPosition(1400).
                Mask(CYRETIXMaskType.DateTime, "d").
                ReadOnly(true).
                DefaultVisible(false).
                CreateColumn();

            // Add a column to the grid view
            base.GridViewAdapter.AddColumn(Resources.ShipmentVoyageColumnCaption, Utilities.GetMemberName<ShipmentListViewObject>(x => x.Voyage), 80).
                DefaultPosition(1500).
                ReadOnly(true).
                DefaultVisible(false).
                CreateColumn();

            // Add a column to the grid view
            base.GridViewAdapter.AddColumn(Resources.ShipmentVesselNameColumnCaption, Utilities.GetMemberName<ShipmentListViewObject>(x => x.Vessel), 80).
                DefaultPosition(1600).
                ReadOnly(true).
                DefaultVisible(false).
                CreateColumn();

            // Add a column to the grid view
            base.GridViewAdapter.AddColumn(Resources.ConsolidationListStateCaption, Utilities.GetMemberName<ShipmentListViewObject>(x => x.ShipmentStateDescription), 120).
                DefaultPosition(1700).
                ReadOnly(true).
                DefaultVisible(false).
                CreateColumn();
        }

        protected override void ConfigureGridSettings()
        {
            base.GridViewAdapter.AllowMultipleRowSelect = false;
            base.GridViewAdapter.ShowBorder = false;
            base.GridViewAdapter.ReadOnly = true;
            base.GridViewAdapter.AllowBestFitOptions = false;
            base.GridViewAdapter.ContextMenuUri = "contextMenu://shipmentListContextMenu";
        }
        #endregion
    }
}
