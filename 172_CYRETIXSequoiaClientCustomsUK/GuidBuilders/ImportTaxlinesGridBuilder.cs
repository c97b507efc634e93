/*
 * Builds an editable grid of import tax lines with seven columns: tax type, base amount, base
 * quantity, tax rate, override code, amount and payment method. Four of the columns pick their
 * values through lookup repository handlers. The tax type column also takes lookup editor settings
 * registered through AddLookupEditColumnSetting under "TaxTypeCode", so that entry must exist
 * before ConfigureColumns reads it. The amount and quantity columns are limited by
 * regular-expression masks. The grid settings match the import header document grid: fixed layout,
 * single selection and editable cells.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Customs.UK.GuidBuilders.Repository;
using CYRETIX.Sequoia.Client.Customs.UK.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Enums;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder.Repository;
using Microsoft.Practices.Unity;


namespace CYRETIX.Sequoia.Client.Customs.UK.GuidBuilders
{
    public class ImportTaxlinesGridBuilder : GridBuilderBase, ILookupEditColumnSettingsProvider
    {
        #region Properties 

        protected IUnityContainer UnityContainer { get; private set; }
        /// <summary>
        /// Read by ConfigureColumns through the indexer with the key "TaxTypeCode". A missing entry
        /// makes that lookup throw KeyNotFoundException.
        /// </summary>
        public Dictionary<string, IGridLookupEditColumnSettings> LookupEditColumnSettings { get; private set; }

        #endregion

        //-------------------------------------------------------------------------------

        #region Constructors 

        public ImportTaxlinesGridBuilder(IUnityContainer unityContainer)
        {
            UnityContainer = unityContainer;
            LookupEditColumnSettings = new Dictionary<string, IGridLookupEditColumnSettings>();
        }

        #endregion

        //-------------------------------------------------------------------------------

        #region Public Methods 

        public void AddLookupEditColumnSetting(string name, IGridLookupEditColumnSettings lookupEditColumnSettings)
        {
            // Dictionary.Add throws ArgumentException on a duplicate name, so each key can be
            // registered only once.
            LookupEditColumnSettings.Add(name, lookupEditColumnSettings);
        }

        #endregion

        //-------------------------------------------------------------------------------

        #region Configure GridViewAdapter Methods

        protected override void ConfigureColumns()
        {
            // Positions here step by 10, from 0 to 60, which gives the left-to-right order of the
            // seven columns.
            var td = EntityPropertyDescriptors.Taxline;

            // TaxTypeRepositoryHandler is given the container and true, and the column's lookup
            // editor takes the "TaxTypeCode" settings.
            GridViewAdapter.AddColumn(Resources.TaxlineTaxTypeColumnCaption, td.TaxType.Name, 45)
                .DefaultPosition(0)
                .ReadOnly(false)
                .Repository(new TaxTypeRepositoryHandler(UnityContainer, true))
                .SetLookupEditColumnSettings(LookupEditColumnSettings["TaxTypeCode"])
                .CreateColumn();

            // Money mask: up to ten integer digits and at most two decimals, so "1500.25" matches
            // and "1500.255" does not.
            GridViewAdapter.AddColumn(Resources.TaxlineBaseAmountColumnCaption, td.BaseAmount.Name, 90)
                .DefaultPosition(10)
                .ReadOnly(false)
                .Mask(CYRETIXMaskType.RegEx, "^[0-9]{1,10}(\\.[0-9]{1,2})?$")
                .CreateColumn();

            // Allows one more integer digit and one more decimal place than the money mask, so
            // "12345678901.123" matches.
            GridViewAdapter.AddColumn(Resources.TaxlineBaseQuantityColumnCaption, td.BaseQuantity.Name, 100)
                .DefaultPosition(20)
                .ReadOnly(false)
                .Mask(CYRETIXMaskType.RegEx, "^[0-9]{1,11}(\\.[0-9]{1,3})?$")
                .CreateColumn();

            // The rate, override code and payment method columns use repository handlers built
            // with no arguments and have no mask.
            GridViewAdapter.AddColumn(Resources.TaxlineTaxRateColumnCaption, td.TaxRate.Name, 45)
                .DefaultPosition(30)
                .ReadOnly(false)
                .Repository(new TaxRateRepositoryHandler())
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.TaxlineTaxOverrideCodeColumnCaption, td.TaxOverrideCode.Name, 40)
                .DefaultPosition(40)
                .ReadOnly(false)
                .Repository(new TaxOverrideCodeRepositoryHandler())
                .CreateColumn();

            // Shares the two-decimal money mask with the base amount column.
            GridViewAdapter.AddColumn(Resources.TaxlineAmountColumnCaption, td.Amount.Name, 95)
                .DefaultPosition(50)
                .ReadOnly(false)
                .Mask(CYRETIXMaskType.RegEx, "^[0-9]{1,10}(\\.[0-9]{1,2})?$")
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.TaxlineTaxPaymentMethodColumnCaption, td.TaxPaymentMethod.Name, 40)
                .DefaultPosition(60)
                .ReadOnly(false)
                .Repository(new ImportTaxPaymentMethodRepositoryHandler())
                .CreateColumn();
        }

        /// <summary>
        /// Turns off sorting, grouping, filtering, column customisation, best-fit options and
        /// multi-row selection, and shows a border. Cells stay editable, and AllowNewRowOnDownArrow
        /// is turned on.
        /// </summary>
        protected override void ConfigureGridSettings()
        {
            GridViewAdapter.AllowSort = false;
            GridViewAdapter.AllowGroupBy = false;
            GridViewAdapter.AllowColumnFiltering = false;
            GridViewAdapter.AllowColumnCustomisation = false;
            GridViewAdapter.AllowMultipleRowSelect = false;
            GridViewAdapter.ShowBorder = true;
            GridViewAdapter.ReadOnly = false;
            GridViewAdapter.AllowBestFitOptions = false;
            GridViewAdapter.AllowNewRowOnDownArrow = true;
        }

        #endregion
    }
}
