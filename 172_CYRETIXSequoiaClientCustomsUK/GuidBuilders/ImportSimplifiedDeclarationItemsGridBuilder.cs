#region

using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using EntityPropertyDescriptors = CYRETIX.Sequoia.BusinessObjectModel.EntityPropertyDescriptors;
using CYRETIX.Sequoia.Client.Customs.UK.GuidBuilders.Repository;
using CYRETIX.Sequoia.Client.Customs.UK.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder.Repository;
using DevExpress.Data;
using DevExpress.XtraGrid.Columns;
using Microsoft.Practices.Unity;
using Enums = CYRETIX.Sequoia.Client.Infrastructure.DevForce.Enums;
using Sequoia = CYRETIX.Sequoia.BusinessObjectModel;
using static CYRETIX.Sequoia.BusinessObjectModel.EntityPropertyDescriptors;

#endregion

namespace CYRETIX.Sequoia.Client.Customs.UK.GuidBuilders
{
    /// <summary>
    /// The class represents the import declaration items grid builder
    /// </summary>
    [ExcludeFromCodeCoverage]
    
    public class ImportSimplifiedDeclarationItemsGridBuilder : GridBuilderBase, ILookupEditColumnSettingsProvider
    {
        /// <summary>
        /// The lookup edit settings collection
        /// </summary>
        protected Dictionary<string, IGridLookupEditColumnSettings> LookupEditColumnSettings { get; private set; }

        /// <summary>
        /// The unity container
        /// </summary>
        protected IUnityContainer UnityContainer { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="ImportSimplifiedDeclarationItemsGridBuilder"/> class.
        /// </summary>
        /// <param name="unityContainer">The unityContainer.</param>
        public ImportSimplifiedDeclarationItemsGridBuilder(IUnityContainer unityContainer)
        {
            UnityContainer = unityContainer;
            LookupEditColumnSettings = new Dictionary<string, IGridLookupEditColumnSettings>();
        }

        /// <summary>
        /// The add lookup edit setting.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="lookupEditColumnSettings">The lookup edit column settings</param>
        public void AddLookupEditColumnSetting(string name, IGridLookupEditColumnSettings lookupEditColumnSettings)
        {
            LookupEditColumnSettings.Add(name, lookupEditColumnSettings);
        }

        /// <summary>
        /// The configure columns.
        /// </summary>
        protected override void ConfigureColumns()
        {
            DeclarationItemPropertyDescriptor propertyDescriptor = DeclarationItem;

            GridViewAdapter.AddColumn(
                Resources.ImportDeclarationItemsItemNumberColumnCaption,
                propertyDescriptor.ItemNumber.Name,
                50)
                .DefaultPosition(0)
                .ReadOnly()
                .CreateColumn();

            GridViewAdapter.AddColumn(
                Resources.ImportDeclarationItemsCommodityCodeColumnCaption,
                propertyDescriptor.TaricCommodityCode.Name,
                80)
                .DefaultPosition(10)
                .ReadOnly(false) //regardless of whether there is need to fill in this field
                .Repository(new ImportCommodityCodeRepositoryHandler(UnityContainer))
                .CreateColumn();

            GridViewAdapter.AddColumn(
                Resources.ImportDeclarationItemsGoodsDescriptionColumnCaption,
                propertyDescriptor.GoodsDescription.Name,
                325)
                .Mask(Enums.CYRETIXMaskType.RegEx, "^[A-Z0-9 \\.,\\-\\(\\)\"/'\\+:=\\?!&%\\*;<>\r\n]{1,280}$")
                .DefaultPosition(20)
                .ReadOnly(false) //regardless of whether there is need to fill in this field 
                .CreateColumn();

            GridViewAdapter.AddColumn(
                Resources.ImportDeclarationItemsCpcColumnCaption,
                propertyDescriptor.CustomsProcedureCode.Name,
                75)
                .DefaultPosition(30)
                .ReadOnly(false) //regardless of whether there is need to fill in this field
                .Repository(new CpcCodeRepositoryHandler(UnityContainer, true, true))
                .SetLookupEditColumnSettings(LookupEditColumnSettings["CustomsProcedureCode"])
                .CreateColumn();

            GridViewAdapter.AddColumn(
                Resources.ImportDeclarationItemsOriginCountryColumnCaption,
                propertyDescriptor.OriginCountry.Name,
                50)
                .DefaultPosition(40)
                .ReadOnly(false) //regardless of whether there is need to fill in this field
                .Repository(new CountryRepositoryHandler())
                .CreateColumn();

            GridViewAdapter.AddColumn(
                Resources.ImportDeclarationItemsItemPriceColumnCaption,
                propertyDescriptor.ItemPrice.Name,
                100)
                .DefaultPosition(50)
                .ReadOnly(false) // regardless of whether there is need to fill in this field
                .Mask(Enums.CYRETIXMaskType.RegEx, "^[0-9]{1,10}(\\.[0-9]{1,2})?$")
                .Summary(SummaryItemType.Sum, "{0:N2}")
                .CreateColumn();

            GridViewAdapter.AddColumn(
                Resources.ImportDeclarationItemsNetMassColumnCaption,
                propertyDescriptor.NetMass.Name,
                100)
                .DefaultPosition(60)
                .ReadOnly(false) // regardless of whether there is need to fill in this field
                .Mask(Enums.CYRETIXMaskType.RegEx, "^[0-9]{1,11}(\\.[0-9]{1,3})?$")
                .Summary(SummaryItemType.Sum, "{0:N3}")
                .CreateColumn();

            GridViewAdapter.AddColumn(
                Resources.ImportDeclarationItemsSupplementaryUnitsColumnCaption,
                propertyDescriptor.SupplementaryUnits.Name,
                100)
                .DefaultPosition(70)
                .ReadOnly(false) // regardless of whether there is need to fill in this field
                .Mask(Enums.CYRETIXMaskType.RegEx, "^[0-9]{1,11}(\\.[0-9]{1,3})?$")
                .CreateColumn();
        }

        /// <summary>
        /// The configure grid settings.
        /// </summary>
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
