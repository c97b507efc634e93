using System;

namespace CYRETIX.Sequoia.OrchestrationEngine.Common.Services
{
  /// <summary>
  /// This interface serves as the definition for an 'IWorkflowProvider'
  /// object. 
  /// </summary>
  public interface IWorkflowProvider
  {
    /// <summary>
    /// Gets the Type of Child Workflow to create, from the OrchestrationEngine.Workflows assembly
    /// </summary>
    Type WorkflowType { get; }
  }
}
