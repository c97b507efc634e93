/*
 * Shows a summary of one agent inventory record inside a job task view. The designer binds five
 * read-only labels to AgentInventory properties through cbmAgentInventory, and assigning a
 * presenter adds two more bindings and connects the context-menu buttons to presenter commands.
 * Double-clicking the view or most of its labels opens the inventory record, and the close button
 * runs the delete-task command. TearDown undoes the button wiring.
 */
using System;
using System.Windows.Forms;
using CYRETIX.Sequoia.BusinessObjectModel;
using static CYRETIX.Sequoia.BusinessObjectModel.EntityPropertyDescriptors;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.DataConverters;
using CYRETIX.Sequoia.Client.Infrastructure.Devforce.Job;
using CYRETIX.Sequoia.Controls.WinForms;
using CYRETIX.Sequoia.Controls.WinForms.CoreControls;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using FensaFen.UI;
using FensaFen.UI.WinForms;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;

namespace CYRETIX.Sequoia.Client.Job.MaintainInventoryTask
{
	public partial class MaintainInventorySummaryTask : JobTaskViewBase, IMaintainInventorySummaryTask
	{
		private IMaintainInventoryPresenter m_Presenter;
		private bool m_IsViewBound;

		/// <summary>
		/// Each assignment adds the binding descriptors and button bindings again, so assign the
		/// presenter once per view.
		/// </summary>
		public IMaintainInventoryPresenter Presenter
		{
			get { return m_Presenter; }
			set
			{
				m_Presenter = value;

				OnPresenterSet();
			}
		}
		public MaintainInventorySummaryTask()
		{
			InitializeComponent();
		}
		/// <summary>
		/// This source supplies the AgentInventory that every descriptor in cbmAgentInventory reads
		/// from.
		/// </summary>
		public void SetBindingSource(BindingSource bindingSource)
		{
			cbmAgentInventory.BindingSource = bindingSource;
		}

		private void OnPresenterSet()
		{
			AddDataConverters();

			// Remove Link runs DeleteTaskCommand, and the lambda passes the presenter's JobHeader
			// as the command parameter.
			BarItemClickedCommandBinder.Bind<JobHeader>(Presenter.DeleteTaskCommand, btnRemoveLink, p => Presenter.JobHeader);
			BarItemClickedCommandBinder.Bind(Presenter.OpenInventoryRecord, btnOpenInventory);
		}
		private void AddDataConverters()
		{
			// Both added bindings use the descriptor's Self path rather than a single property,
			// and their converters produce the displayed text.
			AgentInventoryPropertyDescriptor agentInventoryPropertyDescriptor = EntityPropertyDescriptors.AgentInventory;

			BindConsignmentInformationControl(agentInventoryPropertyDescriptor);
			BindCustomsSummaryText(agentInventoryPropertyDescriptor);
		}

		private void BindCustomsSummaryText(AgentInventoryPropertyDescriptor descriptor)
		{
			// The designer already binds this label to CustomsStatus; this adds a further
			// read-only descriptor for the same control.
			AddBindingDescriptor(dblCustomsStatus, descriptor.Self.Name,
				new AgentInventoryCustomsStatusDataConverter() { Editability = Editability.Read });
		}

		private void BindConsignmentInformationControl(AgentInventoryPropertyDescriptor descriptor)
		{
			AddBindingDescriptor(lblConsignmentInformation, descriptor.Self.Name,
				new AgentInventoryConsignmentDetailDataConverter());
		}
		private void AddBindingDescriptor(Control controlToBind, string propertyPath, IDataConverter dataConverter)
		{
			cbmAgentInventory.Descriptors.Add(new ControlBindingDescriptor(
					controlToBind, typeof(AgentInventory), propertyPath, dataConverter));
		}

		private void MaintainInventorySummaryTaskViewCloseButtonClicked(object sender, EventArgs e)
		{
			Presenter.DeleteTaskCommand.Execute(null);
		}
		private void OnMaintainInventorySummaryTaskDoubleClick(object sender, EventArgs e)
		{
			Presenter.OpenInventoryRecord.Execute(null);
		}
		private void OnDataBoundLabelDoubleClick(object sender, EventArgs e)
		{
			var dbLabel = sender as DataBoundLabel;
			// Clears any selection so the double-click does not leave the label's text
			// highlighted.
			if (dbLabel != null) ((TextEdit)dbLabel).SelectionLength = 0;
			Presenter.OpenInventoryRecord.Execute(null);
		}
		/// <summary>
		/// Removes the bindings made in OnPresenterSet; call it before the view is discarded.
		/// </summary>
		public void TearDown()
		{
			BarItemClickedCommandBinder.Unbind(btnRemoveLink);
			BarItemClickedCommandBinder.Unbind(btnOpenInventory);
		}
	}
}
