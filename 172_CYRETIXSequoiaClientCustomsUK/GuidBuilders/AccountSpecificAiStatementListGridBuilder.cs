/*
 * Defines a grid that lists account-specific AI statements, taking each column's field name from
 * the CrmAiStatement property descriptors. ConfigureColumns adds three columns in the order
 * description, code, text, each read-only and visible by default. ConfigureGridSettings makes the
 * whole grid single-select and read-only, with no border, best-fit or grouping.
 */
namespace CYRETIX.Sequoia.Client.Customs.UK.GuidBuilders
{
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.Client.Customs.UK.Properties;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;

    /// <summary>
    /// A class to build a list of account specific AI statement codes
    /// </summary>
    public class AccountSpecificAiStatementListGridBuilder : GridBuilderBase
    {
        /// <summary>
        /// Configures the columns.
        /// </summary>
        protected override void ConfigureColumns()
        {
            // Field names come from the descriptors' Name properties, not string literals. The
            // code column goes through the related AIStatementCode descriptor, so its field is
            // Code on that navigation.
            var asAi = EntityPropertyDescriptors.CrmAiStatement;

            this.GridViewAdapter.AddColumn(Resources.AccountSpecificAiStatementDescriptionColumnCaption, asAi.Description_.Name, 110)
                .DefaultPosition(0)
                .DefaultVisible()
                .ReadOnly()
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.AccountSpecificAiStatementCodeColumnCaption, asAi.AIStatementCode.Code.Name, 50)
                .DefaultPosition(10)
                .DefaultVisible()
                .ReadOnly()
                .CreateColumn();

            // Positions 0, 10 and 20 fix the first-display order as description, code, text. The
            // text column is the widest at 350.
            this.GridViewAdapter.AddColumn(Resources.AccountSpecificAiStatementTextColumnCaption, asAi.AiStatementText.Name, 350)
                .DefaultPosition(20)
                .DefaultVisible()
                .ReadOnly()
                .CreateColumn();
         }

        /// <summary>
        /// Configures the grid settings.
        /// </summary>
        protected override void ConfigureGridSettings()
        {
            this.GridViewAdapter.AllowMultipleRowSelect = false;
            this.GridViewAdapter.ShowBorder = false;
            this.GridViewAdapter.ReadOnly = true;
            this.GridViewAdapter.AllowBestFitOptions = false;
            this.GridViewAdapter.AllowGroupBy = false;
        }        
    }
}
