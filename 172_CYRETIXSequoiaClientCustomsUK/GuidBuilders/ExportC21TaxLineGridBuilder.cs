/*
 * Builds an editable tax line grid with five columns: tax type, base amount, base quantity, amount
 * and payment method. Field names come from the Name values of the Taxline property descriptor
 * rather than from member lambdas. The tax type column draws its values from
 * TaxTypeRepositoryHandler, which receives the constructor's Unity container. It takes its lookup
 * settings from the "TaxTypeCode" entry, which callers must add through AddLookupEditColumnSetting
 * before ConfigureColumns runs. The three numeric columns share string masks that limit integer
 * and decimal digit counts.
 */
#region

using System.Collections.Generic;

using EntityPropertyDescriptors = CYRETIX.Sequoia.BusinessObjectModel.EntityPropertyDescriptors;
using CYRETIX.Sequoia.Client.Customs.UK.GuidBuilders.Repository;
using CYRETIX.Sequoia.Client.Customs.UK.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder.Repository;

using Microsoft.Practices.Unity;
using static CYRETIX.Sequoia.BusinessObjectModel.EntityPropertyDescriptors;

#endregion

namespace CYRETIX.Sequoia.Client.Customs.UK.GuidBuilders
{
    public class ExportC21TaxLineGridBuilder : GridBuilderBase, ILookupEditColumnSettingsProvider
    {
        protected IUnityContainer UnityContainer { get; private set; }
        public Dictionary<string, IGridLookupEditColumnSettings> LookupEditColumnSettings { get; private set; }


        public ExportC21TaxLineGridBuilder(IUnityContainer unityContainer)
        {
            UnityContainer = unityContainer;
            LookupEditColumnSettings = new Dictionary<string, IGridLookupEditColumnSettings>();
        }

        /// <summary>
        /// Dictionary.Add rejects a repeated name with ArgumentException.
        /// </summary>
        public void AddLookupEditColumnSetting(string name, IGridLookupEditColumnSettings lookupEditColumnSettings)
        {
            LookupEditColumnSettings.Add(name, lookupEditColumnSettings);
        }

        protected override void ConfigureColumns()
        {
            TaxlinePropertyDescriptor taxline = EntityPropertyDescriptors.Taxline;

            // The lookup key is "TaxTypeCode" even though the column is bound to TaxType. A caller
            // that registers "TaxType" instead causes KeyNotFoundException here.
            GridViewAdapter.AddColumn(Resources.TaxlineTaxTypeColumnCaption, taxline.TaxType.Name, 45)
                .DefaultPosition(0)
                .ReadOnly(false)
                .Repository(new TaxTypeRepositoryHandler(UnityContainer, false))
                .SetLookupEditColumnSettings(LookupEditColumnSettings["TaxTypeCode"])
                .CreateColumn();

            // Base amount and amount share one pattern: 1 to 10 integer digits with an optional 1-
            // or 2-digit fraction. "1500.75" passes, while "1500.755" and "-5" fail.
            GridViewAdapter.AddColumn(Resources.TaxlineBaseAmountColumnCaption, taxline.BaseAmount.Name, 85)
                                        .DefaultPosition(10)
                                        .ReadOnly(false)
                                        .Mask(Infrastructure.DevForce.Enums.CYRETIXMaskType.String, @"^[0-9]{1,10}(\.[0-9]{1,2})?$")
                                        .CreateColumn();

            // Base quantity allows one more integer digit and one more decimal than the amount
            // pattern, up to 11 and 3. "0.125" passes here but would fail on the amount columns.
            GridViewAdapter.AddColumn(Resources.TaxlineBaseQuantityColumnCaption, taxline.BaseQuantity.Name, 90)
                                        .DefaultPosition(20)
                                        .ReadOnly(false)
                                        .Mask(Infrastructure.DevForce.Enums.CYRETIXMaskType.String, @"^[0-9]{1,11}(\.[0-9]{1,3})?$")
                                        .CreateColumn();

            GridViewAdapter.AddColumn(Resources.TaxlineAmountColumnCaption, taxline.Amount.Name, 60)
                                        .DefaultPosition(50)
                                        .ReadOnly(false)
                                        .Mask(Infrastructure.DevForce.Enums.CYRETIXMaskType.String, @"^[0-9]{1,10}(\.[0-9]{1,2})?$")
                                        .CreateColumn();

            // The payment method values come from ExportTaxPaymentMethodRepositoryHandler, which
            // is built without the container and given no lookup settings.
            GridViewAdapter.AddColumn(Resources.TaxlineTaxPaymentMethodColumnCaption, taxline.TaxPaymentMethod.Name, 40)
                             .DefaultPosition(60)
                             .ReadOnly(false)
				  .Repository(new ExportTaxPaymentMethodRepositoryHandler())
                             .CreateColumn();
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
            // Lets the user start a new row with the down arrow. The C21 AI statement and document
            // grids do not set this.
            GridViewAdapter.AllowNewRowOnDownArrow = true;
        }
    }
}
