namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CargoImp.Fsa
{
	using System.ComponentModel;
	using System.Diagnostics;
	using System.Workflow.ComponentModel;
	using System.Workflow.ComponentModel.Design;
	using System.Workflow.Runtime;
	
	partial class AddDlvStatusToFsaConsignmentActivity
	{
		#region Designer generated code
		
		[System.Diagnostics.DebuggerNonUserCode]
		private void InitializeComponent()
		{
			this.Name = "AddDlvStatusToFsaConsignmentActivity";
		}

		#endregion

		public static readonly DependencyProperty FsaConsignmentToPopulateProperty = DependencyProperty.Register(CYRETIX.Common.Utilities.GetMemberName<AddDlvStatusToFsaConsignmentActivity>(thisActivity => thisActivity.FsaConsignmentToPopulate), typeof(CYRETIX.Sequoia.EdiMessages.CargoImp.Fsa.FsaConsignment), typeof(AddDlvStatusToFsaConsignmentActivity));
		public static readonly DependencyProperty SourceErtsInventoryProperty = DependencyProperty.Register(CYRETIX.Common.Utilities.GetMemberName<AddDlvStatusToFsaConsignmentActivity>(thisActivity => thisActivity.SourceErtsInventory), typeof(CYRETIX.Sequoia.BusinessObjectModel.BusinessObjectSummary), typeof(AddDlvStatusToFsaConsignmentActivity));
	}
}
