/*
 * Sets up the editable item grid for a supplementary export declaration. It follows the export
 * declaration items grid column by column, except that it has no goods-description column and the
 * item-number column uses width_50. Later positions also move down by ten to close the gap. The
 * Unity container given to the constructor feeds the commodity and CPC repository handlers. A
 * "CustomsProcedureCode" lookup setting must be registered through AddLookupEditColumnSetting
 * before ConfigureColumns runs.
 */
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Customs.UK.GuidBuilders.Repository;
using CYRETIX.Sequoia.Client.Customs.UK.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Enums;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using DevExpress.Data;
using Microsoft.Practices.Unity;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Client.Customs.UK.GuidBuilders
{
    public class ExportSupplementaryDeclarationItemsGridBuilder : GridBuilderBase, ILookupEditColumnSettingsProvider
    {
        /// <summary>
        /// Starts empty; only the CPC column reads it, through the "CustomsProcedureCode" key.
        /// </summary>
        protected Dictionary<string, IGridLookupEditColumnSettings> LookupEditColumnSettings { get; private set; }
        protected IUnityContainer UnityContainer { get; private set; }

        public ExportSupplementaryDeclarationItemsGridBuilder(IUnityContainer unityContainer)
        {
            UnityContainer = unityContainer;
            LookupEditColumnSettings = new Dictionary<string, IGridLookupEditColumnSettings>();
        }

        /// <summary>
        /// Dictionary.Add throws ArgumentException on a duplicate name and ArgumentNullException on
        /// a null name.
        /// </summary>
        public void AddLookupEditColumnSetting(string name, IGridLookupEditColumnSettings lookupEditColumnSettings)
        {
            LookupEditColumnSettings.Add(name, lookupEditColumnSettings);
        }

        protected override void ConfigureColumns()
        {
            EntityPropertyDescriptors.DeclarationItemPropertyDescriptor declarationItemDescriptor = EntityPropertyDescriptors.DeclarationItem;

            // Item number is the only read-only column; every other column here can be edited.
            GridViewAdapter.AddColumn(Resources.ExportDeclarationItemsItemNumberColumnCaption, declarationItemDescriptor.ItemNumber.Name, (int)ColumnSize.width_50).DefaultPosition(0).ReadOnly(true).CreateColumn();
            GridViewAdapter.AddColumn(Resources.ExportDeclarationItemsCommodityCodeColumnCaption, declarationItemDescriptor.TaricCommodityCode.Name, (int)ColumnSize.width_80).DefaultPosition(10).ReadOnly(false).Repository(new ExportCommodityCodeRepositoryHandler(UnityContainer)).CreateColumn();
            // A missing "CustomsProcedureCode" entry makes the indexer throw KeyNotFoundException
            // during column setup.
            GridViewAdapter.AddColumn(Resources.ExportDeclarationItemsCpcColumnCaption, declarationItemDescriptor.CustomsProcedureCode.Name, (int)ColumnSize.width_75).DefaultPosition(20).ReadOnly(false).Repository(new CpcCodeRepositoryHandler(UnityContainer, true, false)).SetLookupEditColumnSettings(LookupEditColumnSettings["CustomsProcedureCode"]).CreateColumn();

            // Price and statistical value take up to 10 integer digits with an optional 1 or 2
            // decimals. "99.9" passes, but "99." fails because a dot must be followed by a digit.
            // Footer sums use N2, so rows of 10 and 2.5 show 12.50.
            GridViewAdapter.AddColumn(Resources.ExportDeclarationItemsItemPriceColumnCaption, declarationItemDescriptor.ItemPrice.Name, (int)ColumnSize.width_100).DefaultPosition(25).ReadOnly(false).Mask(CYRETIXMaskType.RegEx, @"^[0-9]{1,10}(\.[0-9]{1,2})?$").Summary(SummaryItemType.Sum, "{0:N2}").CreateColumn();
            GridViewAdapter.AddColumn(Resources.ExportDeclarationItemsStatisticalValueColumnCaption , declarationItemDescriptor.StatisticalValue.Name, (int)ColumnSize.width_100).DefaultPosition(30).ReadOnly(false).Mask(CYRETIXMaskType.RegEx, @"^[0-9]{1,10}(\.[0-9]{1,2})?$").Summary(SummaryItemType.Sum, "{0:N2}").CreateColumn();
            // Masses take up to 11 integer digits and up to 3 decimals, summed with N3, so rows of
            // 1.2 and 0.035 show 1.235.
            GridViewAdapter.AddColumn(Resources.ExportDeclarationItemsNetMassColumnCaption, declarationItemDescriptor.NetMass.Name, (int)ColumnSize.width_100).DefaultPosition(40).ReadOnly(false).Mask(CYRETIXMaskType.RegEx, @"^[0-9]{1,11}(\.[0-9]{1,3})?$").Summary(SummaryItemType.Sum, "{0:N3}").CreateColumn();
            GridViewAdapter.AddColumn(Resources.ExportDeclarationItemsGrossMassColumnCaption, declarationItemDescriptor.GrossMass.Name, (int)ColumnSize.width_100).DefaultPosition(50).ReadOnly(false).Mask(CYRETIXMaskType.RegEx, @"^[0-9]{1,11}(\.[0-9]{1,3})?$").Summary(SummaryItemType.Sum, "{0:N3}").CreateColumn(); 
            // Supplementary units share the mass mask but get no sum. Here the column is
            // width_100, against width_80 in the other items grid.
            GridViewAdapter.AddColumn(Resources.ExportDeclarationItemsSupplementaryUnitsColumnCaption, declarationItemDescriptor.SupplementaryUnits.Name, (int)ColumnSize.width_100).DefaultPosition(60).ReadOnly(false).Mask(CYRETIXMaskType.RegEx, @"^[0-9]{1,11}(\.[0-9]{1,3})?$").CreateColumn();
        }

        protected override void ConfigureGridSettings()
        {
            GridViewAdapter.AllowSort = false;
            GridViewAdapter.ShowBorder = true;
            GridViewAdapter.AllowColumnCustomisation = false;
            GridViewAdapter.AllowColumnFiltering = false;
            GridViewAdapter.ReadOnly = false;
            GridViewAdapter.AllowGroupBy = false;
            GridViewAdapter.AllowMultipleRowSelect = false;
            GridViewAdapter.AllowBestFitOptions = false;
            GridViewAdapter.AllowNewRowOnDownArrow = true;
        }
    }
}
