/*
 * Builds the lookup grid for AI statement codes. ConfigureColumns adds three read-only columns
 * bound by property name to the AIStatementCode descriptor. ConfigureGridSettings limits the grid
 * to read-only browsing with one selected row, and turns off grouping, filtering, best fit and
 * context menus.
 */
using EntityPropertyDescriptors = CYRETIX.Sequoia.BusinessObjectModel.EntityPropertyDescriptors;
using CYRETIX.Sequoia.Client.Customs.UK.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using static CYRETIX.Sequoia.BusinessObjectModel.EntityPropertyDescriptors;

namespace CYRETIX.Sequoia.Client.Customs.UK.GuidBuilders
{
    public class AiStatementCodeLookupGridBuilder : GridBuilderBase
    {
        protected override void ConfigureColumns()
        {
            AIStatementCodePropertyDescriptor aiStatementCodeDescriptor = EntityPropertyDescriptors.AIStatementCode;

            string aiStatementCodeCodeName = Resources.AiStatementLookupCodeColumnCaption;
            // The bound field comes from the descriptor's Name rather than a string literal. The
            // widths of 75, 400 and 1000 give the description the most room, and positions 0, 10
            // and 20 set the default order of code, name and description.
            GridViewAdapter.AddColumn(aiStatementCodeCodeName, aiStatementCodeDescriptor.Code.Name, 75).DefaultPosition(0).ReadOnly(true).CreateColumn();

            string aiStatementCodeNameName = Resources.AiStatementLookupNameColumnCaption;
            GridViewAdapter.AddColumn(aiStatementCodeNameName, aiStatementCodeDescriptor.Name_.Name, 400).DefaultPosition(10).ReadOnly(true).CreateColumn();

            string aiStatementCodeDescriptionName = Resources.AiStatementLookupDescriptionColumnCaption;
            GridViewAdapter.AddColumn(aiStatementCodeDescriptionName, aiStatementCodeDescriptor.Description_.Name, 1000).DefaultPosition(20).ReadOnly(true).CreateColumn();
        }

        protected override void ConfigureGridSettings()
        {
            GridViewAdapter.ReadOnly = true;
            GridViewAdapter.AllowGroupBy = false;
            GridViewAdapter.AllowFilterEditing = false;
            GridViewAdapter.AllowColumnFiltering = false;
            GridViewAdapter.AllowBestFitOptions = false;
            GridViewAdapter.DisableContextMenus = true;

            GridViewAdapter.AllowMultipleRowSelect = false;
        }
    }
}
