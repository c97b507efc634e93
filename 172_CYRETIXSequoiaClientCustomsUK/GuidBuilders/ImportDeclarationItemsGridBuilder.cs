/*
 * Defines the editable grid of import declaration items. ConfigureColumns adds nine columns keyed
 * by DeclarationItem property names, and ConfigureGridSettings sets the grid options; both
 * override GridBuilderBase hooks. The Unity container passed to the constructor goes to the
 * commodity code, CPC and preference code repository handlers. ConfigureColumns reads the
 * lookup-edit settings dictionary by indexer under "CustomsProcedureCode" and "PreferenceCode", so
 * both keys must be added through AddLookupEditColumnSetting before it runs. Price, net mass and
 * supplementary units take numeric text checked by regular-expression masks, and only price and
 * net mass show footer sums.
 */
using System.Collections.Generic;
using EntityPropertyDescriptors = CYRETIX.Sequoia.BusinessObjectModel.EntityPropertyDescriptors;
using CYRETIX.Sequoia.Client.Customs.UK.GuidBuilders.Repository;
using CYRETIX.Sequoia.Client.Customs.UK.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Enums;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder.Repository;
using DevExpress.Data;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Customs.UK.GuidBuilders
{
    public class ImportDeclarationItemsGridBuilder : GridBuilderBase, ILookupEditColumnSettingsProvider
    {
        /// <summary>
        /// Lookup-edit settings for individual columns, keyed by name. They are filled only through
        /// AddLookupEditColumnSetting and read in ConfigureColumns.
        /// </summary>
        protected Dictionary<string, IGridLookupEditColumnSettings> LookupEditColumnSettings { get; private set; }
        protected IUnityContainer UnityContainer { get; private set; }

        public ImportDeclarationItemsGridBuilder(IUnityContainer unityContainer)
        {
            UnityContainer = unityContainer;
            LookupEditColumnSettings = new Dictionary<string, IGridLookupEditColumnSettings>();
        }

        /// <summary>
        /// Dictionary.Add throws ArgumentException if the name is already present, so each key can
        /// be registered once per builder instance.
        /// </summary>
        public void AddLookupEditColumnSetting(string name, IGridLookupEditColumnSettings lookupEditColumnSettings)
        {
            LookupEditColumnSettings.Add(name, lookupEditColumnSettings);
        }

        protected override void ConfigureColumns()
        {
            var item = EntityPropertyDescriptors.DeclarationItem;

            // The item number is shown but cannot be edited, and it sits first at position 0.
            GridViewAdapter.AddColumn(Resources.ImportDeclarationItemsItemNumberColumnCaption, item.ItemNumber.Name, 50)
                .DefaultPosition(0)
                .ReadOnly(true)
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.ImportDeclarationItemsCommodityCodeColumnCaption, item.TaricCommodityCode.Name, 80)
                .DefaultPosition(10)
                .ReadOnly(false)
                .Repository(new ImportCommodityCodeRepositoryHandler(UnityContainer))
                .CreateColumn();

            // This mask is an ordinary C# string, not a verbatim one, so every regex backslash is
            // doubled. Here \r\n become real carriage-return and line-feed characters inside the
            // character class, which lets the description span lines. Lowercase letters are not in
            // the class, so "ABC 12" passes and "abc" fails. The length must be 1 to 280
            // characters.
            GridViewAdapter.AddColumn(Resources.ImportDeclarationItemsGoodsDescriptionColumnCaption, item.GoodsDescription.Name, 325)
                .Mask(CYRETIXMaskType.RegEx, "^[A-Z0-9 \\.,\\-\\(\\)\"/'\\+:=\\?!&%\\*;<>\r\n]{1,280}$")
                .DefaultPosition(20)
                .ReadOnly(false)
                .CreateColumn();

            // Indexing the dictionary throws KeyNotFoundException if "CustomsProcedureCode" was
            // never added. The same applies to "PreferenceCode" further down.
            GridViewAdapter.AddColumn(Resources.ImportDeclarationItemsCpcColumnCaption, item.CustomsProcedureCode.Name, 75)
                .DefaultPosition(30)
                .ReadOnly(false)
                .Repository(new CpcCodeRepositoryHandler(UnityContainer, true, true))
                .SetLookupEditColumnSettings(LookupEditColumnSettings["CustomsProcedureCode"])
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.ImportDeclarationItemsOriginCountryColumnCaption,
                                      item.OriginCountry.Name, 50)
                .DefaultPosition(40)
                .ReadOnly(false)
                .Repository(new CountryRepositoryHandler())
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.ImportDeclarationItemsPreferenceCodeColumnCaption, item.PreferenceCode.Name, 70)
                .DefaultPosition(50)
                .ReadOnly(false)
                .Repository(new PreferenceCodeRepositoryHandler(UnityContainer))
                .SetLookupEditColumnSettings(LookupEditColumnSettings["PreferenceCode"])
                .CreateColumn();

            // The mask allows one to ten whole digits and an optional one or two decimals.
            // "1234.5" and "1234.56" pass, while "1234.567", ".5" and "-1" fail. The footer sums
            // the column with N2, so rows of 10.5 and 2 total as 12.50, with separators following
            // the current culture.
            GridViewAdapter.AddColumn(Resources.ImportDeclarationItemsItemPriceColumnCaption, item.ItemPrice.Name, 100)
               .DefaultPosition(60)
               .ReadOnly(false)
               .Mask(CYRETIXMaskType.RegEx, @"^[0-9]{1,10}(\.[0-9]{1,2})?$")
               .Summary(SummaryItemType.Sum, "{0:N2}")
               .CreateColumn();

            // This is the price pattern widened to eleven whole digits and three decimals.
            // "12.125" passes, and the N3 footer total of 12.125 and 1 shows as 13.125.
            GridViewAdapter.AddColumn(Resources.ImportDeclarationItemsNetMassColumnCaption, item.NetMass.Name, 100)
               .DefaultPosition(70)
               .ReadOnly(false)
               .Mask(CYRETIXMaskType.RegEx, @"^[0-9]{1,11}(\.[0-9]{1,3})?$")
               .Summary(SummaryItemType.Sum, "{0:N3}")
               .CreateColumn();

            // It uses the same mask as net mass but has no footer summary.
            GridViewAdapter.AddColumn(Resources.ImportDeclarationItemsSupplementaryUnitsColumnCaption, item.SupplementaryUnits.Name, 100)
               .DefaultPosition(80)
               .ReadOnly(false)
               .Mask(CYRETIXMaskType.RegEx, @"^[0-9]{1,11}(\.[0-9]{1,3})?$")
               .CreateColumn();
        }

        /// <summary>
        /// Sorting, grouping, column filtering, column customisation, multi-row selection and
        /// best-fit are all turned off. Cells stay editable, and AllowNewRowOnDownArrow is switched
        /// on.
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
