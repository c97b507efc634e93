/*
 * Sets up a read-only list of declaration validation results. It has a box id column and a
 * description column, bound to CdsDeclarationValidationViewObject properties, plus an unbound
 * column whose image comes from a severity-level converter. Settings allow a single selected row
 * and turn off sorting, filtering and grouping.
 */
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Validation;
using CYRETIX.Sequoia.Client.Customs.CDS.GridBuilders.DataConverters;
using CYRETIX.Sequoia.Client.Customs.CDS.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;

namespace CYRETIX.Sequoia.Client.Customs.CDS.GridBuilders
{
    public class DeclarationValidationGridBuilder : SequoiaEntityGridBuilderBase
    {
        protected override void ConfigureColumns()
        {
            // GetMemberName takes the field name from the lambda. Renaming BoxId or Description on
            // the view object therefore breaks the build, instead of leaving a string that no
            // longer matches.
            GridViewAdapter.AddColumn(Resources.DeclarationValidationBoxIdGridCaption, Utilities.GetMemberName<CdsDeclarationValidationViewObject>(x => x.BoxId), 150).DefaultPosition(100).DefaultVisible(true).CreateColumn();
            // This column has no bound field; its image is supplied by
            // DeclarationValidationRuleSeverityLevelDataConverter. Although it is added second,
            // its default position of 50 is below BoxId's 100, and it is locked left.
            GridViewAdapter.AddColumn(string.Empty, "UnboundValidationStatusColumn", 50)
                .DefaultPosition(50)
                .LockColumn(FixedPosition.Left)
                .UnboundImageConverter(new DeclarationValidationRuleSeverityLevelDataConverter())
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.DeclarationValidationBoxIdGridDescription, Utilities.GetMemberName<CdsDeclarationValidationViewObject>(x => x.Description), 260).DefaultPosition(200).DefaultVisible(true).CreateColumn();
        }

        protected override void ConfigureGridSettings()
        {
            GridViewAdapter.AllowMultipleRowSelect = false;
            GridViewAdapter.ShowBorder = true;
            GridViewAdapter.ShowRecordIndicator = false;
            GridViewAdapter.ReadOnly = true;
            GridViewAdapter.AllowColumnFiltering = false;
            GridViewAdapter.AllowBestFitOptions = false;
            GridViewAdapter.AllowSort = false;
            GridViewAdapter.AllowGroupBy = false;
        }
    }
}
