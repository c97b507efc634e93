/*
 * Sets up an editable, single-column grid for container identification numbers, filled in through
 * the base builder's column and settings hooks. The input mask limits what can be typed in a cell,
 * and the grid settings switch off sorting, filtering and grouping.
 */
namespace CYRETIX.Sequoia.Client.Customs.CDS.SafetyAndSecurity.GridBuilders
{
    using CYRETIX.Common;
    using CYRETIX.Sequoia.Client.Customs.CDS.Properties;
    using CYRETIX.Sequoia.Client.Customs.CDS.SafetyAndSecurity.ViewObjects;
    using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;

    public class SafetyAndSecurityContainerGridBuilder : SequoiaEntityGridBuilderBase
    {
        protected override void ConfigureColumns()
        {
            // The mask allows 1 to 17 characters, using only uppercase letters, digits, space and
            // the listed punctuation. "ABC 123" passes, while "abc" fails because lowercase is not
            // in the set, and an empty cell fails the minimum of one.
            this.GridViewAdapter.AddColumn(Resources.ContainerGridBuilderIdentificationNumberColumnCaption, Utilities.GetMemberName<SafetyAndSecurityContainerViewObject>(x => x.Number), 200)
                .DefaultPosition(100)
                .DefaultVisible(true)
                .Mask(CYRETIXMaskType.RegEx, @"^[A-Z0-9 \.,\-\(\)/'\+:=\?\{\}\[\]!£\$@|~^_#&%\*;<>]{1,17}$")
                .CreateColumn();
        }

        protected override void ConfigureGridSettings()
        {
            this.GridViewAdapter.AllowMultipleRowSelect = false;
            this.GridViewAdapter.ShowBorder = false;
            this.GridViewAdapter.ShowRecordIndicator = false;
            // Cells stay editable so that container numbers can be typed directly into the grid.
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
