/*
 * Satisfies IWorkflowProvider by reporting the generic argument T, constrained to
 * SequentialWorkflowActivity, as the workflow type.
 */
using System;
using CYRETIX.Sequoia.OrchestrationEngine.Common.Services;
using System.Workflow.Activities;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Providers
{
    public class GenericWorkflowProvider<T> : IWorkflowProvider where T : SequentialWorkflowActivity
    {
        #region Public Properties

        public Type WorkflowType
        {
            get
            {
                // The class holds no fields, so every instance of the same T returns the same
                // Type.
                return typeof(T);
            }
        }

        #endregion


    }
}
