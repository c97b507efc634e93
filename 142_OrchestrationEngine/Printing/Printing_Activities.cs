using System.Diagnostics;
using System.Workflow.ComponentModel;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing
{
    #region Default Print Client Name

    /// <summary>
    /// Supplies the default print configuration values: the local print client,
    /// with no user role and no badge.
    /// </summary>
    public class DefaultPrintConfigurationActivity : Activity, IGetPrintClientConfigurationFromBusinessObjectActivity
    {
        public DefaultPrintConfigurationActivity()
        {
            this.InitializeComponent();
        }

        public string PrintClientName
        {
            get { return "."; }
        }

        public string UserRole
        {
            get { return string.Empty; }
        }

        public string Badge
        {
            get { return string.Empty; }
        }

        [DebuggerNonUserCode]
        private void InitializeComponent()
        {
            this.Name = "DefaultPrintConfigurationActivity";
        }
    }

    #endregion
}
