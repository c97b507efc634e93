/*
 * Configures the editable grid of tax lines on an export declaration. Its columns are tax type,
 * base amount, base quantity, rate, override code, amount and payment method, in ascending
 * position. Only the tax-type column takes the Unity container and lookup-edit settings; the rate,
 * override code and payment method handlers are built without arguments. Tax-type lookup settings
 * must be registered under "TaxTypeCode" before ConfigureColumns runs.
 */
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Customs.UK.GuidBuilders.Repository;
using CYRETIX.Sequoia.Client.Customs.UK.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Enums;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder.Repository;
using Microsoft.Practices.Unity;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Client.Customs.UK.GuidBuilders
{
    public class ExportTaxLinesGridBuilder : GridBuilderBase, ILookupEditColumnSettingsProvider
    {
        protected IUnityContainer UnityContainer { get; private set; }
        /// <summary>
        /// Public, so callers can read or fill the registered settings directly as well as through
        /// AddLookupEditColumnSetting.
        /// </summary>
        public Dictionary<string, IGridLookupEditColumnSettings> LookupEditColumnSettings { get; private set; }

        public ExportTaxLinesGridBuilder(IUnityContainer unityContainer)
        {
            UnityContainer = unityContainer;
            LookupEditColumnSettings = new Dictionary<string, IGridLookupEditColumnSettings>();
        }

        /// <summary>
        /// Add throws on a duplicate or null name, so each key is registered once.
        /// </summary>
        public void AddLookupEditColumnSetting(string name, IGridLookupEditColumnSettings lookupEditColumnSettings)
        {
            LookupEditColumnSettings.Add(name, lookupEditColumnSettings);
        }


        protected override void ConfigureColumns()
        {
            EntityPropertyDescriptors.TaxlinePropertyDescriptor taxLineDescriptor = EntityPropertyDescriptors.Taxline;
            
            // add colums
            GridViewAdapter.AddColumn(Resources.TaxlineTaxTypeColumnCaption, taxLineDescriptor.TaxType.Name, (int)ColumnSize.width_45).DefaultPosition(0).ReadOnly(false).Repository(new TaxTypeRepositoryHandler(UnityContainer, false)).SetLookupEditColumnSettings(LookupEditColumnSettings["TaxTypeCode"]).CreateColumn();
            // Base amount and amount share the money mask: up to 10 integer digits with an
            // optional 1 or 2 decimals. "250" and "250.75" pass, while "250.755" fails. Unlike the
            // items grids, there are no footer sums.
            GridViewAdapter.AddColumn(Resources.TaxlineBaseAmountColumnCaption, taxLineDescriptor.BaseAmount.Name, (int)ColumnSize.width_90).DefaultPosition(10).ReadOnly(false).Mask(CYRETIXMaskType.RegEx, @"^[0-9]{1,10}(\.[0-9]{1,2})?$").CreateColumn();
            // Base quantity allows up to 3 decimals, so "12.125" passes.
            GridViewAdapter.AddColumn(Resources.TaxlineBaseQuantityColumnCaption, taxLineDescriptor.BaseQuantity.Name, (int)ColumnSize.width_100).DefaultPosition(20).ReadOnly(false).Mask(CYRETIXMaskType.RegEx, @"^[0-9]{1,11}(\.[0-9]{1,3})?$").CreateColumn();
            // Rate, override code and payment method are chosen through repository handlers rather
            // than typed against a mask.
            GridViewAdapter.AddColumn(Resources.TaxlineTaxRateColumnCaption, taxLineDescriptor.TaxRate.Name, (int)ColumnSize.width_45).DefaultPosition(30).ReadOnly(false).Repository(new TaxRateRepositoryHandler()).CreateColumn();            
            GridViewAdapter.AddColumn(Resources.TaxlineTaxOverrideCodeColumnCaption, taxLineDescriptor.TaxOverrideCode.Name, (int)ColumnSize.width_40).DefaultPosition(40).ReadOnly(false).Repository(new TaxOverrideCodeRepositoryHandler()).CreateColumn();
            GridViewAdapter.AddColumn(Resources.TaxlineAmountColumnCaption, taxLineDescriptor.Amount.Name, (int)ColumnSize.width_95).DefaultPosition(50).ReadOnly(false).Mask(CYRETIXMaskType.RegEx, @"^[0-9]{1,10}(\.[0-9]{1,2})?$").CreateColumn();
            GridViewAdapter.AddColumn(Resources.TaxlineTaxPaymentMethodColumnCaption, taxLineDescriptor.TaxPaymentMethod.Name, (int)ColumnSize.width_40).DefaultPosition(60).ReadOnly(false).Repository(new ExportTaxPaymentMethodRepositoryHandler()).CreateColumn();
        }

        protected override void ConfigureGridSettings()
        {
            //gridview settings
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
    }
}
