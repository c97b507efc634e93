using System.Diagnostics;
using System.Reflection;
using System.Workflow.ComponentModel;
using System.Workflow.Activities;
using System.Workflow.Activities.Rules;

using CYRETIX.Sequoia.BusinessObjectModel.SystemInformationQuery;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Process
{
    /// <summary>
    /// Describes a workflow that will respond to a SystemInformationQuery message with minimal system information.
    /// </summary>
    public sealed partial class GetSystemInformationWorkflow: BaseWcfObjectWorkflow
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GetSystemInformationWorkflow"/> class.
        /// </summary>
        public GetSystemInformationWorkflow()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Gets the file version.
        /// </summary>
        /// <value>
        /// The file version.
        /// </value>
        public SystemInformationResponse FileVersion
        {
            get
            {
                Assembly process = Assembly.GetEntryAssembly();
                FileVersionInfo fileVersion = FileVersionInfo.GetVersionInfo(process.Location);

                // Return object containing file version.
                return new SystemInformationResponse
                {
                    FileVersion = fileVersion.FileVersion
                };
            }
        }
    }
}
