/*
 * Sets up a single-select, borderless, read-only lookup grid over JobType entities with two
 * columns: the job reference code and the description. ConfigureColumns adds the columns, and
 * ConfigureGridSettings sets the grid-wide options; both are overrides of GridBuilderBase.
 */
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.Client.Job.Properties;

namespace CYRETIX.Sequoia.Client.Job.GridBuilders
{
    class JobTypeLookupGridBuilder : GridBuilderBase
    {
        protected override void ConfigureColumns()
        {
            // Field names come from the JobType property descriptors' Name rather than from
            // literal strings, so each column is bound to a real JobType property.
            var jobTypeProperties = EntityPropertyDescriptors.JobType;
            GridViewAdapter.AddColumn(Resources.JobListGridBuilderLocalCreationColumnCaption, jobTypeProperties.JobReferenceCode.Name, 100)
                .DefaultPosition(100)
                .ReadOnly(true)
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.JobListGridBuilderJobTypeColumnCaption, jobTypeProperties.Description_.Name, 200)
                .DefaultPosition(200)
                .ReadOnly(true)
                .CreateColumn();
        }

        protected override void ConfigureGridSettings()
        {
            GridViewAdapter.AllowMultipleRowSelect = false;
            GridViewAdapter.ShowBorder = false;
            GridViewAdapter.ReadOnly = true;
            GridViewAdapter.AllowBestFitOptions = false;
        }
    }
}
