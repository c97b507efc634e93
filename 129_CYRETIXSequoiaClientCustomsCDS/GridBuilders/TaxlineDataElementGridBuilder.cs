/*
 * Configures an editable grid of tax lines bound to TaxlineViewObject with eight columns. They are
 * type, method of payment, measurement unit, tax base quantity, currency, tax base amount, tax
 * payable and total. Each column gets a regex mask, and tax payable and total also get a
 * two-decimal display format. Grid settings are the same as for the guarantee grid: cells stay
 * editable while sorting, filtering, grouping, best-fit and customisation are off.
 */
using System;
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Customs.CDS.Properties;
using CYRETIX.Sequoia.Client.Infrastructure;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Client.Customs.CDS.GridBuilders
{
    /// <summary>
    /// Implements a SequoiaEntityGridBuilderBase class for the import declaration taxline data element grid.
    /// </summary>
    public class TaxlineDataElementGridBuilder : SequoiaEntityGridBuilderBase
    {
        #region Overrides of SequoiaEntityGridBuilderBase

        /// <summary>
        /// Overrides the ConfigureColumns method of the SequoiaEntityGridBuilderBase class, responsible for implementing the configuration of GridViewAdapter columns.
        /// </summary>
        protected override void ConfigureColumns()
        {
            // Type must be exactly three upper-case letters or digits. Method of payment on the
            // next line must be exactly one upper-case letter.
            base.GridViewAdapter.AddColumn(String.Format("{0} [4/3]", Resources.TaxlineGridBuilderTypeCaption), Utilities.GetMemberName<TaxlineViewObject>(x => x.Type), 70).DefaultPosition(100).DefaultVisible(true).Mask(CYRETIXMaskType.RegEx, "^[A-Z0-9]{3}$").CreateColumn();
            base.GridViewAdapter.AddColumn(string.Format("{0} [4/8]", Resources.TaxlineGridBuilderMethodOfPaymentCaption), Utilities.GetMemberName<TaxlineViewObject>(x => x.MethodOfPayment), 60).DefaultPosition(200).DefaultVisible(true).Mask(CYRETIXMaskType.RegEx, "^[A-Z]{1}$").CreateColumn();
            base.GridViewAdapter.AddColumn(string.Format("{0} [4/4]", Resources.TaxlineGridBuilderMeasurementUnitCaption), Utilities.GetMemberName<TaxlineViewObject>(x => x.MeasurementUnit), 90).DefaultPosition(300).DefaultVisible(true).Mask(CYRETIXMaskType.RegEx, "^[A-Z0-9]{1,4}$").CreateColumn();
            // The quantity mask lists seven alternatives, one for each count of decimal places
            // from none to six. The digit limit before the point falls as decimals rise: 16 digits
            // with none, 15 with one, down to 10 with six. For example, "12.345" fits the
            // alternative with three decimals. Unlike tax payable and total, no
            // NumericDisplayFormat is set here.
            base.GridViewAdapter.AddColumn(string.Format("{0} [4/4]", Resources.TaxlineGridBuilderTaxBaseCaption), Utilities.GetMemberName<TaxlineViewObject>(x => x.TaxBaseQuantity), 110).DefaultPosition(400).DefaultVisible(true).Mask(CYRETIXMaskType.RegEx, "^[0-9]{0,16}|[0-9]{0,15}\\.[0-9]|[0-9]{0,14}\\.[0-9]{2}|[0-9]{0,13}\\.[0-9]{3}|[0-9]{0,12}\\.[0-9]{4}|[0-9]{0,11}\\.[0-9]{5}|[0-9]{0,10}\\.[0-9]{6}$").CreateColumn();
            // This caption comes straight from the resource with no bracketed suffix, unlike the
            // other columns in this grid.
            base.GridViewAdapter.AddColumn(Resources.CurrencyColumnCaption, Utilities.GetMemberName<TaxlineViewObject>(x => x.Currency), 60).DefaultPosition(500).DefaultVisible(true).Mask(CYRETIXMaskType.RegEx, "^[A-Z]{3}$").CreateColumn();
            // Tax base amount allows up to three decimal places, with at most 13 digits before the
            // point in that case, so "100.125" fits the last alternative.
            base.GridViewAdapter.AddColumn(string.Format("{0} [4/4]", Resources.TaxBaseAmountColumnCaption), Utilities.GetMemberName<TaxlineViewObject>(x => x.TaxBaseAmount), 130).DefaultPosition(600).DefaultVisible(true).Mask(CYRETIXMaskType.RegEx, "^[0-9]{0,16}|[0-9]{0,15}\\.[0-9]{0,1}|[0-9]{0,14}\\.[0-9]{2}|[0-9]{0,13}\\.[0-9]{3}$").CreateColumn();
            // Tax payable and total share one mask of up to two decimals, the same as the
            // guarantee amount. Both display with "F2", so 7 shows as 7.00.
            base.GridViewAdapter.AddColumn(string.Format("{0} [4/6]", Resources.TaxlineGridBuilderTaxPayableCaption), Utilities.GetMemberName<TaxlineViewObject>(x => x.TaxPayable), 100).DefaultPosition(700).DefaultVisible(true).Mask(CYRETIXMaskType.RegEx, "^[0-9]{0,16}|[0-9]{0,15}\\.[0-9]{0,1}|[0-9]{0,14}\\.[0-9]{2}$").NumericDisplayFormat("F2").CreateColumn();
            base.GridViewAdapter.AddColumn(string.Format("{0} [4/7]", Resources.TaxlineGridBuilderTotalCaption), Utilities.GetMemberName<TaxlineViewObject>(x => x.Total), 90).DefaultPosition(800).DefaultVisible(true).Mask(CYRETIXMaskType.RegEx, "^[0-9]{0,16}|[0-9]{0,15}\\.[0-9]{0,1}|[0-9]{0,14}\\.[0-9]{2}$").NumericDisplayFormat("F2").CreateColumn();
        }

        /// <summary>
        /// Overrides the ConfigureGridSettings method of the SequoiaEntityGridBuilderBase class, responsible for implementing the configuration of the GridViewAdapter properties.
        /// </summary>
        protected override void ConfigureGridSettings()
        {
            base.GridViewAdapter.AllowMultipleRowSelect = false;
            base.GridViewAdapter.ShowBorder = false;
            base.GridViewAdapter.ShowRecordIndicator = false;
            base.GridViewAdapter.ReadOnly = false;
            base.GridViewAdapter.AllowColumnFiltering = false;
            base.GridViewAdapter.AllowBestFitOptions = false;
            base.GridViewAdapter.AllowColumnCustomisation = false;
            base.GridViewAdapter.AllowSort = false;
            base.GridViewAdapter.AllowCustomisationSaving = false;
            base.GridViewAdapter.AllowGroupBy = false;
        }

        #endregion
    }
}
