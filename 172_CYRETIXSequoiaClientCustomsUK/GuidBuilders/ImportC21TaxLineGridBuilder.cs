/*
 * Builds an editable grid of tax lines bound through the Taxline property descriptor, with tax
 * type, base amount, base quantity, amount and payment method columns. The Unity container passed
 * to the constructor reaches only the tax-type repository handler. That column also reads a
 * lookup-edit setting stored under "TaxTypeCode", so the setting must be added through
 * AddLookupEditColumnSetting before ConfigureColumns runs. Unlike the other C21 grids here, this
 * one also sets AllowNewRowOnDownArrow.
 */
using System;
using System.Collections.Generic;
using EntityPropertyDescriptors = CYRETIX.Sequoia.BusinessObjectModel.EntityPropertyDescriptors;
using CYRETIX.Sequoia.Client.Customs.UK.GuidBuilders.Repository;
using CYRETIX.Sequoia.Client.Customs.UK.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Enums;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder.Repository;
using Microsoft.Practices.Unity;
using static CYRETIX.Sequoia.BusinessObjectModel.EntityPropertyDescriptors;

namespace CYRETIX.Sequoia.Client.Customs.UK.GuidBuilders
{
    public class ImportC21TaxLineGridBuilder : GridBuilderBase, ILookupEditColumnSettingsProvider
    {
        protected IUnityContainer UnityContainer { get; private set; }
        public System.Collections.Generic.Dictionary<string, IGridLookupEditColumnSettings> LookupEditColumnSettings { get; private set; }

        public ImportC21TaxLineGridBuilder(IUnityContainer unityContainer)
        {
            UnityContainer = unityContainer;
            LookupEditColumnSettings = new System.Collections.Generic.Dictionary<string, IGridLookupEditColumnSettings>();
        }

        public void AddLookupEditColumnSetting(string name, IGridLookupEditColumnSettings lookupEditColumnSettings)
        {
            // Registering the same name twice throws ArgumentException from Dictionary.Add.
            LookupEditColumnSettings.Add(name, lookupEditColumnSettings);
        }

        protected override void ConfigureColumns()
        {
            TaxlinePropertyDescriptor taxLineDescriptor = EntityPropertyDescriptors.Taxline;

            String taxTypeColumnName = Resources.TaxlineTaxTypeColumnCaption;
            // The dictionary key is "TaxTypeCode", not the bound property name TaxType. A setting
            // added under any other key makes this indexer throw KeyNotFoundException.
            GridViewAdapter.AddColumn(taxTypeColumnName, taxLineDescriptor.TaxType.Name, 45).DefaultPosition(0).ReadOnly(false).Repository(new TaxTypeRepositoryHandler(UnityContainer, true)).SetLookupEditColumnSettings(LookupEditColumnSettings["TaxTypeCode"]).CreateColumn();

            String taxlineBaseAmountColumnName = Resources.TaxlineBaseAmountColumnCaption;
            // Base amount takes up to 10 whole digits and at most 2 decimals. "1500.75" passes and
            // "1500.755" fails.
            GridViewAdapter.AddColumn(taxlineBaseAmountColumnName, taxLineDescriptor.BaseAmount.Name, 85).DefaultPosition(10).ReadOnly(false).Mask(CYRETIXMaskType.RegularExpression, @"^[0-9]{1,10}(\.[0-9]{1,2})?$").CreateColumn();

            String taxlineBaseQuantityColumnName = Resources.TaxlineBaseQuantityColumnCaption;
            // Base quantity allows one more whole digit and one more decimal place than the
            // amounts: up to 11 digits and 3 decimals.
            GridViewAdapter.AddColumn(taxlineBaseQuantityColumnName, taxLineDescriptor.BaseQuantity.Name, 90).DefaultPosition(20).ReadOnly(false).Mask(CYRETIXMaskType.RegularExpression, @"^[0-9]{1,11}(\.[0-9]{1,3})?$").CreateColumn();

            String taxlineAmountColumnName = Resources.TaxlineAmountColumnCaption;
            // Amount uses the same 10-digit, 2-decimal mask as base amount.
            GridViewAdapter.AddColumn(taxlineAmountColumnName, taxLineDescriptor.Amount.Name, 60).DefaultPosition(50).ReadOnly(false).Mask(CYRETIXMaskType.RegularExpression, @"^[0-9]{1,10}(\.[0-9]{1,2})?$").CreateColumn();

            String taxlineTaxPaymentMethodColumnName = Resources.TaxlineTaxPaymentMethodColumnCaption;
            // The payment method handler is created without the container and without lookup-edit
            // settings.
            GridViewAdapter.AddColumn(taxlineTaxPaymentMethodColumnName, taxLineDescriptor.TaxPaymentMethod.Name, 40).DefaultPosition(60).ReadOnly(false).Repository(new ImportTaxPaymentMethodRepositoryHandler()).CreateColumn();
        }

        protected override void ConfigureGridSettings()
        {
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
