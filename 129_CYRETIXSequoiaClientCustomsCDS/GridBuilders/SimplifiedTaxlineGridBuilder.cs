/*
 * Builds an editable two-column grid over TaxlineViewObject that exposes only type and method of
 * payment, each with a fixed-length mask. It applies the same settings as the seal and
 * routing-country grids.
 */
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Customs.CDS.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;

namespace CYRETIX.Sequoia.Client.Customs.CDS.GridBuilders
{
    /// <summary>
    /// Gridbuilder that handles the fields which are editable for the Simplified taxline
    /// </summary>
    public class SimplifiedTaxlineGridBuilder : SequoiaEntityGridBuilderBase<TaxlineViewObject>
    {
        protected override void ConfigureColumns()
        {
            // Type needs exactly three capitals or digits, such as "A00"; two or four characters
            // fail.
            GridViewAdapter
                .AddColumn(Resources.TaxlineGridBuilderTypeCaption,
                    Utilities.GetMemberName<TaxlineViewObject>(x => x.Type),
                    columnWidth: 40)
                .DefaultPosition(100).DefaultVisible(true)
                .Mask(CYRETIXMaskType.Regex, @"^[A-Z0-9]{3}$")
                .CreateColumn();

            // With {1}, this pattern allows exactly one capital letter, the same as [A-Z] alone.
            // "E" passes, while "e" and "EE" do not.
            GridViewAdapter
                .AddColumn(Resources.TaxlineGridBuilderMethodOfPaymentCaption,
                    Utilities.GetMemberName<TaxlineViewObject>(x => x.MethodOfPayment),
                    columnWidth: 30)
                .DefaultPosition(200).DefaultVisible(true)
                .Mask(CYRETIXMaskType.Regex, @"^[A-Z]{1}$")
                .CreateColumn();

        }

        protected override void ConfigureGridSettings()
        {
            GridViewAdapter.AllowMultipleRowSelect = false;
            GridViewAdapter.ShowBorder = false;
            GridViewAdapter.ShowRecordIndicator = false;
            // ReadOnly is false so both masked fields can be typed into, while sort, filter and
            // grouping stay off.
            GridViewAdapter.ReadOnly = false;
            GridViewAdapter.AllowColumnFiltering = false;
            GridViewAdapter.AllowBestFitOptions = true;
            GridViewAdapter.AllowColumnCustomisation = false;
            GridViewAdapter.AllowSort = false;
            GridViewAdapter.AllowCustomisationSaving = false;
            GridViewAdapter.AllowGroupBy = false;
        }
    }
}
