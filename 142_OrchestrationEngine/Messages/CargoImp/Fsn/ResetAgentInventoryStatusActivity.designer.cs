using System.Linq.Expressions;
using CYRETIX.Common;
using CYRETIX.Sequoia.Common.Resources;
using System.CodeDom;
using System.Diagnostics;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Design;
using System.Workflow.ComponentModel.Serialization;
using System.Workflow.Runtime;


namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CargoImp.Fsn
{
  /// <summary>
  /// Activity that remove the InventoryStatusID
  /// </summary>
  public partial class ResetAgentInventoryStatusActivity : Activity
  {
    #region Private Members

    #endregion Private Members

    [Trace]
    [DebuggerNonUserCode()]
    [System.CodeDom.Compiler.GeneratedCode("", "")]
    private void InitializeComponent()
    {
      Name = "ResetAgentInventoryStatusActivity";
    }
  }
}
