namespace CYRETIX.Sequoia.Common.Resources
{
    using System.CodeDom.Compiler;
    using System.Reflection;
    using System.Resources;
    using System.Diagnostics;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Diagnostics.CodeAnalysis;

    [CompilerGenerated()]
    [DebuggerNonUserCode()]
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    internal class OrchestrationEngineStringResources
    {
        static System.Resources.ResourceManager resourceMan;

        static System.Globalization.CultureInfo resourceCulture;

        internal OrchestrationEngineStringResources()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if ((resourceMan == null))
                {
                    ResourceManager temp = new ResourceManager("CYRETIX.Sequoia.Common.Resources.OrchestrationEngineStringResources", typeof(OrchestrationEngineStringResources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static string ConnectionStringNotFound
        {
            get
            {
                return ResourceManager.GetString("ConnectionStringNotFound", resourceCulture);
            }
        }

        internal static string FailedFindingWorkflowForMessage
        {
            get
            {
                return ResourceManager.GetString("FailedFindingWorkflowForMessage", resourceCulture);
            }
        }

        internal static string FailedFindingWorkflowForProcess
        {
            get
            {
                return ResourceManager.GetString("FailedFindingWorkflowForProcess", resourceCulture);
            }
        }

        internal static string FindingWorkflowForMessage
        {
            get
            {
                return ResourceManager.GetString("FindingWorkflowForMessage", resourceCulture);
            }
        }

        internal static string FindingWorkflowForProcess
        {
            get
            {
                return ResourceManager.GetString("FindingWorkflowForProcess", resourceCulture);
            }
        }

        internal static string MessageReceivedFromCcsuk
        {
            get
            {
                return ResourceManager.GetString("MessageReceivedFromCcsuk", resourceCulture);
            }
        }

        internal static string NoMatchingMessageLogFound
        {
            get
            {
                return ResourceManager.GetString("NoMatchingMessageLogFound", resourceCulture);
            }
        }

        internal static string StartedWorkflowForMessage
        {
            get
            {
                return ResourceManager.GetString("StartedWorkflowForMessage", resourceCulture);
            }
        }

        internal static string StartedWorkflowForProcess
        {
            get
            {
                return ResourceManager.GetString("StartedWorkflowForProcess", resourceCulture);
            }
        }

        internal static string StartingWorkflowForMessage
        {
            get
            {
                return ResourceManager.GetString("StartingWorkflowForMessage", resourceCulture);
            }
        }

        internal static string StartingWorkflowForProcess
        {
            get
            {
                return ResourceManager.GetString("StartingWorkflowForProcess", resourceCulture);
            }
        }

        internal static string UnableToCreateMessage
        {
            get
            {
                return ResourceManager.GetString("UnableToCreateMessage", resourceCulture);
            }
        }

        internal static string UnableToDetermineMessage
        {
            get
            {
                return ResourceManager.GetString("UnableToDetermineMessage", resourceCulture);
            }
        }

        internal static string UnableToDetermineMessageSubtype
        {
            get
            {
                return ResourceManager.GetString("UnableToDetermineMessageSubtype", resourceCulture);
            }
        }

        internal static string UnableToLoadSqlPersistenceService
        {
            get
            {
                return ResourceManager.GetString("UnableToLoadSqlPersistenceService", resourceCulture);
            }
        }

        internal static string WorkflowAborted
        {
            get
            {
                return ResourceManager.GetString("WorkflowAborted", resourceCulture);
            }
        }

        internal static string WorkflowCompleted
        {
            get
            {
                return ResourceManager.GetString("WorkflowCompleted", resourceCulture);
            }
        }

        internal static string WorkflowTerminatedUnexpectedError
        {
            get
            {
                return ResourceManager.GetString("WorkflowTerminatedUnexpectedError", resourceCulture);
            }
        }
    }
}
