/*
 * Hosts the road export consolidation editor: a data-bound form over one Consolidation plus a
 * navigation pane that switches hosted task pages. Setting Presenter adds the binding descriptors
 * for the two port lookups and wires their lookup commands, so it must precede SetBindingSource
 * and SetControlsFinalised, which rely on those descriptors and on the presenter. Account edits
 * from the consignor and consignee controls are forwarded to presenter commands, and TearDown
 * detaches the navigation events and notifies both account controls.
 */
using System.Drawing;
using System.Windows.Forms;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Core.ConsolidationEditor;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Controls.WinForms.CommandBinders;
using CYRETIX.Sequoia.Controls.WinForms.Gauges;
using DevExpress.XtraEditors;
using FensaFen.UI;
using FensaFen.UI.WinForms;
using System.Linq;
using Microsoft.Practices.Unity;
using CYRETIX.Sequoia.Common;

namespace CYRETIX.Sequoia.Client.Export.ConsolidationEditor
{
	public partial class RoadExportConsolidationEditorView : XtraUserControl, IConsolidationEditorView, ISequoiaView
	{
		private IConsolidationEditorPresenter m_Presenter;
		private string m_FormTitle;

		/// <summary>
		/// Every assignment, not just the first, runs OnPresenterSet and adds the origin and
		/// destination descriptors again.
		/// </summary>
		public IConsolidationEditorPresenter Presenter
		{
			get
			{
				return m_Presenter;
			}
			set
			{
				m_Presenter = value;
				OnPresenterSet();
			}
		}

		# region Constructor
		public RoadExportConsolidationEditorView()
		{
			InitializeComponent();

			// Overrides the designer's false value, so both account controls show a popup when an
			// account search fails.
			aceConsignor.ShowPopupAfterAccountSearchedFailure = true;
			aceConsignee.ShowPopupAfterAccountSearchedFailure = true;
		}
		# endregion

		# region Setup
		private void OnPresenterSet()
		{
			ProgramaticallyBindEntitylookupControls();
			BindLookups();
		}

		private void BindLookups()
		{
			LookupControlShowLookupCommandBinder.Bind(Presenter.LookupOriginPortCommand, elcOrigin);
			LookupControlShowLookupCommandBinder.Bind(Presenter.LookupDestinationPortCommand, elcDestination);
		}

		/// <summary>
		/// The designer binds every other editor; these two are added here from the entity property
		/// descriptors, so the bound property names come from the model rather than literal
		/// strings.
		/// </summary>
		private void ProgramaticallyBindEntitylookupControls()
		{
			var propertyDescriptor = EntityPropertyDescriptors.Consolidation;
			AddNewControlBindingDescriptor(elcOrigin, propertyDescriptor.OriginUnLocation.Name);
			AddNewControlBindingDescriptor(elcDestination, propertyDescriptor.DestinationUnLocation.Name);
		}

		private void AddNewControlBindingDescriptor(Control control, string propertyPath)
		{
			cbmConsolidation.Descriptors.Add(new ControlBindingDescriptor(control, typeof(Consolidation), propertyPath));
		}

		public void SetFormCaption(string formCaption)
		{
			m_FormTitle = formCaption;
		}

		/// <summary>
		/// Assumes bindingSource.Current is a Consolidation; any other type makes the cast throw.
		/// </summary>
		public void SetBindingSource(BindingSource bindingSource, IPersistenceController persistenceController, IUnityContainer unityContainer)
		{
			cbmConsolidation.BindingSource = bindingSource;
			aceConsignee.Presenter.Configure(unityContainer, persistenceController);
			aceConsignor.Presenter.Configure(unityContainer, persistenceController);
			aceConsignee.Presenter.SetAccount(((Consolidation)bindingSource.Current).Consignee, persistenceController);
			aceConsignor.Presenter.SetAccount(((Consolidation)bindingSource.Current).Consignor, persistenceController);
			// Handlers are attached only after the initial SetAccount calls, so any AccountChanged
			// raised during that setup is not forwarded to the presenter.
			aceConsignee.Presenter.AccountChanged += ConsigneeChanged;
			aceConsignor.Presenter.AccountChanged += ConsignorChanged;
		}

		private void ConsignorChanged(object sender, CYRETIX.Common.EventArgs<Account> e)
		{
			Presenter.ConsignorChanged.Execute(e.Data);
		}

		private void ConsigneeChanged(object sender, CYRETIX.Common.EventArgs<Account> e)
		{
			Presenter.ConsigneeChanged.Execute(e.Data);
		}

		public void SetPercentageOfMaxWeightUsed(double percentageUsed)
		{
			// Values above 100 are shown as 101, so 150 displays as 101 while 42.5 passes through
			// as 42.5; negative values are not clamped.
			var valueToShow = percentageUsed > 100 ? 101 : (float)percentageUsed;

			ibgWeightUsed.Value = valueToShow;
		}

		public void ApplyListBuilder(IListBuilder listBuilder)
		{
			listBuilder.BuildList(cbmConsolidation);
		}

		/// <summary>
		/// Needs the origin and destination descriptors, which exist only after Presenter has been
		/// set. Those two lookups and both account controls also get ReadOnly directly, since
		/// descriptor editability alone is not applied to them here.
		/// </summary>
		public void SetControlsFinalised(bool finalised)
		{
			SetDescriptorEditability(lueConsignmentCategory, !finalised);
			SetDescriptorEditability(txtInternalReference, !finalised);
			SetDescriptorEditability(txtMaster, !finalised);
			SetDescriptorEditability(txtTrailerNumber, !finalised);
			SetDescriptorEditability(dteTransportDate, !finalised);
			SetDescriptorEditability(txtVehicleReg, !finalised);
			SetDescriptorEditability(elcOrigin, !finalised);
			SetDescriptorEditability(elcDestination, !finalised);
			SetDescriptorEditability(txtMaxGrossWeight, !finalised);
			SetDescriptorEditability(dteCloseOut, !finalised);
			SetDescriptorEditability(txtMucr, !finalised);
			elcDestination.ReadOnly = finalised;
			elcOrigin.ReadOnly = finalised;
			aceConsignee.ReadOnly = finalised;
			aceConsignor.ReadOnly = finalised;

			var editor = lueConsignmentCategory.Properties;
			// Index 0 is the Combo button the designer adds to the category lookup, so finalising
			// also blocks opening its list.
			editor.Buttons[0].Enabled = !finalised;
		}

		public void SetHouseEnabled(bool enabled)
		{ }

		/// <summary>
		/// Clearing TabStop alongside read-only editability makes keyboard navigation skip locked
		/// fields.
		/// </summary>
		private void SetDescriptorEditability(Control controlToSet, bool editable)
		{
			cbmConsolidation.Descriptors.Get(controlToSet).DataConverter.Editability = editable ? Editability.Editable : Editability.ReadOnly;
			controlToSet.TabStop = editable;
		}

		public void SetMucrReadOnly(bool readOnly)
		{
			SetDescriptorEditability(txtMucr, !readOnly);
		}

		/// <summary>
		/// The navigation link is added even when controlToHost is not a Control; that link then
		/// has no tab page, and ActivateTask with its caption does nothing.
		/// </summary>
		public void AddTask(object controlToHost, string caption, Image icon)
		{
			var navBarLink = navBarGroup1.AddItem();
			navBarLink.Item.Caption = caption;
			navBarLink.Item.LargeImage = icon;

			var control = controlToHost as Control;
			if (control != null)
			{
				xtcTasks.SuspendLayout();
				// The page's caption equals the link caption, which is how ActivateTask later
				// finds it.
				var page = (Control) xtcTasks.TabPages.Add(caption);
				page.Padding = new Padding(0);
				page.Controls.Clear();
				page.Controls.Add(control);
				control.Dock = DockStyle.Fill;
				xtcTasks.ResumeLayout();
			}
		}

		public void ActivateTask(string taskCaption)
		{
			// Matching is by caption text, so with duplicate captions only the first page is ever
			// reached.
			var requestedTabPage = xtcTasks.TabPages.FirstOrDefault(x => x.Text == taskCaption);
			if(requestedTabPage != null)
			{
				if (xtcTasks.SelectedTabPage != requestedTabPage)
				{
					xtcTasks.SelectedTabPage = requestedTabPage;
				}
			}
		}

		private void OnSelectedLinkChanged(object sender, DevExpress.XtraNavBar.ViewInfo.NavBarSelectedLinkChangedEventArgs e)
		{
			ActivateTask(e.Link.Caption);
		}

		private void OnLinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
		{
			ActivateTask(e.Link.Caption);			
		}

		public void UpdateView(string textToUpdate)
		{
		}

		public void TearDown()
		{
			nbcConsolidationPages.LinkClicked -= OnLinkClicked;
			nbcConsolidationPages.SelectedLinkChanged -= OnSelectedLinkChanged;
			aceConsignee.Presenter.HostClosed();
			aceConsignor.Presenter.HostClosed();
		}
		# endregion

		private void OnConsignorLabelClick(object sender, System.EventArgs e)
		{
			Presenter.ViewConsignorCommand.Execute(null);
		}

		private void OnConsigneeLabelClick(object sender, System.EventArgs e)
		{
			Presenter.ViewConsigneeCommand.Execute(null);
		}

		/// <summary>
		/// Explicit implementation that forwards to the control's own validation of the focused
		/// child.
		/// </summary>
		bool IConsolidationEditorView.Validate()
		{
			return base.Validate();
		}
	}
}
