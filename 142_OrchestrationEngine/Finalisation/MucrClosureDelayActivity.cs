/*
 * Runs a sequence activity whose only child is a delay; the designer part binds that delay's
 * timeout to DelayTimeSpan, so the wait length comes from this property.
 */
using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Reflection;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Serialization;
using System.Workflow.Activities;

using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Properties;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Finalisation
{
    public partial class MucrClosureDelayActivity : SequenceActivity
    {
        [NonSerialized]
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);

        public MucrClosureDelayActivity()
        {
            InitializeComponent();
        }

        public TimeSpan DelayTimeSpan
        {
            get
            {
                // The setting is read as whole seconds, so a value of 30 gives a 00:00:30 wait; it
                // is re-read on each get, not cached.
                var timeSpan = TimeSpan.FromSeconds(Settings.Default.SendMucrCloseDelaySeconds);
                Logger.Debug(x => x.Message("MUCR Send delay set to [{0}]", timeSpan.ToString()));
                return timeSpan;
            }
        }
    }
}
