/*
 * Sets up a grid for ContainerViewObject rows with a single Number column under an input mask.
 * Sorting, filtering, grouping and multi-row selection are switched off, but cells stay editable.
 */
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Customs.CDS.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;

namespace CYRETIX.Sequoia.Client.Customs.CDS.GridBuilders
{
    public class ContainerGridBuilder : SequoiaEntityGridBuilderBase
    {
        protected override void ConfigureColumns()
        {
            GridViewAdapter.AddColumn(
                Resources.ContainerGridBuilderIdentificationNumberColumnCaption,
                CYRETIX.Common.Utilities.GetMemberName<ContainerViewObject>(x => x.Number),
                200).
                DefaultPosition(100).
                DefaultVisible(true).
                Mask(CYRETIXMaskType.RegularExpression, "^[A-Z0-9 \\.,\\-\\(\\)/'\\+:=\\?\\{\\}\\[\\]!£\\$@|~^_#&%\\*;<>]{1,17}$").
                CreateColumn();
        }

        protected override void ConfigureGridSettings()
        {
            GridViewAdapter.AllowMultipleRowSelect = false;
            GridViewAdapter.ShowBorder = false;
            GridViewAdapter.ShowRecordIndicator = false;
            // ReadOnly is false so the Number cell can be typed into, and the regular expression
            // mask above is what limits that input.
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
