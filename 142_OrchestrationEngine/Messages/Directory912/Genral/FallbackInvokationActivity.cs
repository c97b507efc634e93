using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Workflow.ComponentModel;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.ConfigurationService;
using System.CodeDom.Compiler;
using System.Reflection;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Genral
{
    public class FallbackInvokationActivity : Activity
    {
        #region Private Fields
        [NonSerialized]
        private static readonly ILoggingService Logger = new LoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        #endregion

        #region Properties
        [Description("IsAirlineExportFallbackEnabled")]
        [Category("IsAirlineExportFallbackEnabled Category")]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public GenralType IsAirlineExportFallbackEnabled
        {
            get
            {
                return ((GenralType)(base.GetValue(IsAirlineExportFallbackEnabledProperty)));
            }
            set
            {
                base.SetValue(IsAirlineExportFallbackEnabledProperty, value);
            }
        }

        public static DependencyProperty IsAirlineExportFallbackEnabledProperty = DependencyProperty.Register("IsAirlineExportFallbackEnabled", typeof(GenralType), typeof(FallbackInvokationActivity));

        #endregion

        #region Constructor
        public FallbackInvokationActivity()
        {
            InitializeComponent();
        }
        #endregion

        #region Overriden Methods
        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            var serviceFactory = executionContext.GetService<IServiceClientFactory>();
            var ccsuKconfigService = serviceFactory.GetServiceClient<ICcsukConfigurationServiceClient>();

            //in other cases (need fallback, phase end) do nothing
            if (IsAirlineExportFallbackEnabled != GenralType.FallbackInvoked && IsAirlineExportFallbackEnabled != GenralType.FallbackRevoked)
                return ActivityExecutionStatus.Closed;

            var isAirlineExportFallbackEnabled = IsAirlineExportFallbackEnabled == GenralType.FallbackInvoked;

            Logger.Warn(x => x.Message("FallbackInvokationActivity about set CCSUK IsAirlineExportFallbackEnabled to {0}", isAirlineExportFallbackEnabled));

            //setting CCSUK IsAirlineExportFallbackEnabled to TRUE if FallbackInvoked or to FALSE if FallbackRevoked
            ccsuKconfigService.SetIsAirlineExportFallbackEnabled(isAirlineExportFallbackEnabled);

            return ActivityExecutionStatus.Closed;
        }
        #endregion

        #region Private Methods
        [DebuggerNonUserCode]
        [GeneratedCode("", "")]
        private void InitializeComponent()
        {
            this.Name = "FallbackInvokationActivity";
        }
        #endregion
    }
}
