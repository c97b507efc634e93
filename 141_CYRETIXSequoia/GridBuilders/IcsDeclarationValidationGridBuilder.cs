/*
 * Builds a read-only, bordered grid of declaration validation results with two columns. A narrow
 * unbound column shows an image chosen by IcsDeclarationValidationRuleSeverityLevelDataConverter,
 * and a wide column is bound to each result's Description.
 */
namespace CYRETIX.Sequoia.Client.Ics.GridBuilders
{
    using CYRETIX.Common;
    using CYRETIX.Sequoia.Client.Ics.DeclarationEditor.ViewObjects;
    using CYRETIX.Sequoia.Client.Ics.GridBuilders.DataConverter;
    using CYRETIX.Sequoia.Client.Ics.Properties;
    using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;

    /// <summary>
    /// Defines columns to be displayed with IcsDeclarationValidation entities in a grid control. 
    /// </summary>
    public class IcsDeclarationValidationGridBuilder : SequoiaEntityGridBuilderBase
    {
        /// <summary>
        /// Creates columns to display when binding to IcsDeclarationValidationViewObject collections.
        /// </summary>
        protected override void ConfigureColumns()
        {
            // GetMemberName takes the field name from the lambda, so renaming Description on the
            // view object keeps this column bound.
            GridViewAdapter
                .AddColumn(
                    Resources.IcsDeclarationValidationDescriptionGridDescription,
                    Utilities.GetMemberName<IcsDeclarationValidationViewObject>(x => x.Description),
                    388)
                .DefaultPosition(200)
                .DefaultVisible(true)
                .CreateColumn();            
                
            // This column is added second, but its DefaultPosition of 50 is below the
            // description's 200 and it is locked to the left, so it appears first. The empty
            // caption leaves its header blank, and the converter supplies the image since no field
            // backs the column.
            GridViewAdapter.AddColumn(
                string.Empty,
                "UnboundValidationStatusColumn",
                25)
                .DefaultPosition(50)
                .LockColumn(FixedPosition.Left)
                .UnboundImageConverter(new IcsDeclarationValidationRuleSeverityLevelDataConverter())
                .CreateColumn();
        }

        /// <summary>
        /// Configures behaviours of grids that will be created by ConfigureAdapter method.
        /// </summary>
        protected override void ConfigureGridSettings()
        {
            GridViewAdapter.AllowMultipleRowSelect = false;
            GridViewAdapter.ShowBorder = true;
            GridViewAdapter.ShowRecordIndicator = false;
            // Unlike the request grids, this one is wholly read-only and keeps a border.
            GridViewAdapter.ReadOnly = true;
            GridViewAdapter.AllowColumnFiltering = false;
            GridViewAdapter.AllowBestFitOptions = true;
            GridViewAdapter.AllowSort = false;
            GridViewAdapter.AllowGroupBy = false;
        }
    }
}
