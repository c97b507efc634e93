/*
 * Configures an editable single-column grid of container numbers bound to
 * ContainerViewObject.Number, with a regular-expression mask on input.
 */
namespace CYRETIX.Sequoia.Client.CdsWorksheet.GridBuilders
{
    using CYRETIX.Sequoia.Client.CdsWorksheet.CdsWorksheetEditor.ViewObjects;
    using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
    using CYRETIX.Sequoia.Service.Contracts;

    public class ContainerGridBuilder : SequoiaEntityGridBuilderBase
    {
        protected override void ConfigureColumns()
        {
            // GetMemberName takes the property name from the lambda, so the compiler tracks
            // renames. The mask accepts 1 to 17 uppercase letters or digits: "ABC123" passes,
            // while lowercase, spaces, an empty value or 18 characters fail.
            this.GridViewAdapter.AddColumn(
                    Properties.Resources.ContainerGridBuilderIdentificationNumberColumnCaption,
                    CYRETIX.Common.Utilities.GetMemberName<ContainerViewObject>(x => x.Number), 200).DefaultPosition(100).DefaultVisible(true).Mask(CYRETIXMaskType.RegularExpression, "^[A-Z0-9]{1,17}$").CreateColumn();
        }

        protected override void ConfigureGridSettings()
        {
            this.GridViewAdapter.AllowMultipleRowSelect = false;
            this.GridViewAdapter.ShowBorder = false;
            this.GridViewAdapter.ShowRecordIndicator = false;
            // Unlike the report grid, this grid is not read-only.
            this.GridViewAdapter.ReadOnly = false;
            this.GridViewAdapter.AllowColumnFiltering = false;
            this.GridViewAdapter.AllowBestFitOptions = true;
            this.GridViewAdapter.AllowColumnCustomisation = false;
            this.GridViewAdapter.AllowSort = false;
            this.GridViewAdapter.AllowCustomisationSaving = false;
            this.GridViewAdapter.AllowGroupBy = false;
        }
    }
}
