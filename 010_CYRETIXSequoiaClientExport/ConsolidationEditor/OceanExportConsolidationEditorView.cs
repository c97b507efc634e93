/*
 * Provides the WinForms editing screen for an ocean export consolidation. Most fields are bound to
 * the Consolidation object through the designer's binding manager, and the port and carrier
 * lookups are added to it once a presenter is assigned. SetBindingSource then attaches the data
 * and the consignor and consignee account editors, whose changes are forwarded to presenter
 * commands. Editability is switched by changing each binding descriptor's converter. Task controls
 * are hosted as hidden-header tab pages, and the nav bar selects among them by matching link
 * caption to page text.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Core.ConsolidationEditor;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Controls.WinForms.CommandBinders;
using DevExpress.XtraNavBar;
using DevExpress.XtraTab;
using FensaFen.UI;
using FensaFen.UI.WinForms;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Export.ConsolidationEditor
{
	public partial class OceanExportConsolidationEditorView: DevExpress.XtraEditors.XtraUserControl, IConsolidationEditorView, ISequoiaView
	{
		private IConsolidationEditorPresenter m_Presenter;
		private string m_FormTitle;

        public IConsolidationEditorPresenter Presenter
		{
			get { return m_Presenter; }
            
			// Assigning the presenter immediately binds lookups and commands, so it must be set
			// before those controls are used; BindLookups reads the presenter's commands at this
			// point.
			set
			{
				m_Presenter = value;
				OnPresenterSet();
			}
		}

		public OceanExportConsolidationEditorView()
		{
			InitializeComponent();
            // Overrides the designer's false so both account editors show their popup when an
            // account search fails.
            aceConsignor.ShowPopupAfterAccountSearchedFailure = true;
            aceConsignee.ShowPopupAfterAccountSearchedFailure = true;
		}

		private void OnPresenterSet()
		{
            ProgramaticallyBindEntitylookupControls();
			BindLookups();			
		}

        private void BindLookups()
        {
            LookupControlShowLookupCommandBinder.Bind(Presenter.LookupCarrierCommand, elcCarrier);
            LookupControlShowLookupCommandBinder.Bind(Presenter.LookupOriginPortCommand, elcOrigin);
            LookupControlShowLookupCommandBinder.Bind(Presenter.LookupDestinationPortCommand, elcDestination);
        }

        /// <summary>
        /// Adds the origin, destination and carrier bindings using property names from
        /// EntityPropertyDescriptors. SetControlsFinalised looks these descriptors up by control,
        /// so it relies on this having run first.
        /// </summary>
        private void ProgramaticallyBindEntitylookupControls()
        {
            var consoldiationProp = EntityPropertyDescriptors.Consolidation;
            AddNewControlBindingDescriptor(elcOrigin, consoldiationProp.OriginUnLocation.Name);
            AddNewControlBindingDescriptor(elcDestination,  consoldiationProp.DestinationUnLocation.Name);            
            AddNewControlBindingDescriptor(elcCarrier, consoldiationProp.OceanCarrier.Name);
        }

        private void AddNewControlBindingDescriptor(System.Windows.Forms.Control control, string propertyPath)
        {
            cbmConsolidation.Descriptors.Add(new ControlBindingDescriptor(control, typeof(Consolidation), propertyPath));
        }

        public void SetFormCaption(string formCaption)
		{
			m_FormTitle = formCaption;
		}

        /// <summary>
        /// Expects bindingSource.Current to be a Consolidation; the cast and the
        /// Consignee/Consignor reads fail otherwise. Each account editor is configured before its
        /// initial account is set, and the change handlers are attached only after that.
        /// </summary>
        public void SetBindingSource(System.Windows.Forms.BindingSource bindingSource, Client.Infrastructure.DevForce.Services.IPersistenceController persistenceController, IUnityContainer unityContainer)
        {
            // bind to consolidation details
            cbmConsolidation.BindingSource = bindingSource;

            aceConsignee.Presenter.Configure(unityContainer, persistenceController);
            aceConsignor.Presenter.Configure(unityContainer, persistenceController);

            aceConsignee.Presenter.SetAccount(((Consolidation)bindingSource.Current).Consignee, persistenceController);
            aceConsignor.Presenter.SetAccount(((Consolidation)bindingSource.Current).Consignor, persistenceController);

            aceConsignee.Presenter.AccountChanged += ConsigneeChanged;
            aceConsignor.Presenter.AccountChanged += ConsignorChanged;
        }

        /// <summary>
        /// Passes the account carried by the editor's event to the presenter's command; the
        /// presenter must already be assigned.
        /// </summary>
        private void ConsignorChanged(object sender, CYRETIX.Common.EventArgs<Account> e)
        {
            Presenter.ConsignorChanged.Execute(e.Data);
        }
        
        private void ConsigneeChanged(object sender, CYRETIX.Common.EventArgs<Account> e)
        {
            Presenter.ConsigneeChanged.Execute(e.Data);
        }

        /// <summary>
        /// Caps the gauge input, e.g. 150 becomes 101 while 42.5 stays 42.5f; values at or below
        /// 100, including negatives, pass through unchanged.
        /// </summary>
        public void SetPercentageOfMaxWeightUsed(double percentageUsed)
        {
            // The gauger doesn't handle values > 100%. 
            var valueToSet = percentageUsed > 100 ? 101 : (float)percentageUsed;
            ibgWeightUsed.Value = valueToSet;
        }

		public void ApplyListBuilder(IListBuilder listBuilder)
		{
			listBuilder.BuildList(cbmConsolidation);
		}

		/// <summary>
		/// With finalised true, every listed field's converter becomes ReadOnly and its TabStop
		/// false. The lookup and account controls are also made ReadOnly directly, and the
		/// category's first dropdown button is disabled. txtHawb and txtMucr are also switched by
		/// SetHouseEnabled and SetMucrReadOnly, so whichever call runs last decides their state.
		/// </summary>
		public void SetControlsFinalised(bool finalised)
		{
            SetDescriptorEditability(lueConsignmentCategory, !finalised);            
            SetDescriptorEditability(txtInternalReference, !finalised);
            SetDescriptorEditability(txtMawb, !finalised);
            SetDescriptorEditability(txtHawb, !finalised);
            SetDescriptorEditability(elcCarrier, !finalised);
            SetDescriptorEditability(txtFlightNumber, !finalised);
            SetDescriptorEditability(dteFlightDate, !finalised);
            SetDescriptorEditability(txtVessel, !finalised);
            SetDescriptorEditability(elcOrigin, !finalised);
            SetDescriptorEditability(elcDestination, !finalised);
            SetDescriptorEditability(txtMaxGrossWeight, !finalised); 
            SetDescriptorEditability(dteCloseOut, !finalised);
            SetDescriptorEditability(txtMucr, !finalised);            

            elcCarrier.ReadOnly = finalised;            
		    elcDestination.ReadOnly = finalised;
		    elcOrigin.ReadOnly = finalised;			
            aceConsignee.ReadOnly = finalised;
		    aceConsignor.ReadOnly = finalised;
            
            ((DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit) lueConsignmentCategory.Properties).Buttons[0].Enabled = !finalised;			
		}

        public void SetHouseEnabled(bool enabled)
        {
            SetDescriptorEditability(txtHawb, enabled);
        }

		/// <summary>
		/// Editability is applied through the descriptor's converter rather than the control
		/// itself, and the control is dropped from the tab order when not editable.
		/// </summary>
		private void SetDescriptorEditability(System.Windows.Forms.Control controlToSet, bool editable)
		{
            cbmConsolidation.Descriptors.Get(controlToSet).DataConverter.Editability = editable ? Editability.Normal : Editability.ReadOnly;
		    controlToSet.TabStop = editable;
		}        

        public void SetMucrReadOnly(bool readOnly)
        {
            SetDescriptorEditability(txtMucr, !readOnly);
        }

        /// <summary>
        /// The caption is the only key between a nav bar link and its page, because ActivateTask
        /// matches page Text to it. With duplicate captions, the first matching page wins. A
        /// non-Control argument gets a link but no page.
        /// </summary>
        public void AddTask(object controlToHost, string caption, Image icon)
        {
            // Add the task link to the navbar control
            NavBarItemLink taskLink = navBarGroup1.AddItem();
            taskLink.Item.Caption = caption;
            taskLink.Item.LargeImage = icon;

            // Add the control to the host area
            var asControl = controlToHost as System.Windows.Forms.Control;
            if (asControl != null)
            {
                //we re-add controls that already had a parent, which would cause whole screen to refresh
                xtcTasks.SuspendLayout();

                var tabPage = (System.Windows.Forms.Control)xtcTasks.TabPages.Add(caption);                

                tabPage.Padding = new System.Windows.Forms.Padding(0);
                // Empties the new page before docking the hosted control so it fills the page
                // alone.
                tabPage.Controls.Clear();
                tabPage.Controls.Add(asControl);
                asControl.Dock = System.Windows.Forms.DockStyle.Fill;
                
                xtcTasks.ResumeLayout();
            }
        }

	    /// <summary>
	    /// Does nothing when no page has this caption or when that page is already selected.
	    /// </summary>
	    public void ActivateTask(string taskCaption)
        {
            var pageToActivate = xtcTasks.TabPages.FirstOrDefault(x => x.Text == taskCaption);
	        if (pageToActivate != null && xtcTasks.SelectedTabPage != pageToActivate)
	        {
	            xtcTasks.SelectedTabPage = pageToActivate;
	        }
		}
		
		/// <summary>
		/// Selection changes and clicks both route through ActivateTask using the link caption.
		/// </summary>
		private void OnSelectedLinkChanged(object sender, DevExpress.XtraNavBar.ViewInfo.NavBarSelectedLinkChangedEventArgs e)
		{						
			ActivateTask(e.Link.Caption);
		}
		
		private void OnLinkClicked(object sender, NavBarLinkEventArgs e)
		{
		    ActivateTask(e.Link.Caption);			
		}        

        public void UpdateView(string textToUpdate)
		{
						
		}

		/// <summary>
		/// Detaches the nav bar handlers wired in the designer and tells both account editors their
		/// host is closing.
		/// </summary>
		public void TearDown()
		{
			nbcConsolidationPages.LinkClicked -= new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.OnLinkClicked);
			nbcConsolidationPages.SelectedLinkChanged -= new DevExpress.XtraNavBar.ViewInfo.NavBarSelectedLinkChangedEventHandler(this.OnSelectedLinkChanged);
            
            this.aceConsignee.Presenter.HostClosed();
            this.aceConsignor.Presenter.HostClosed();
		}

        private void OnConsignorLabelClick(object sender, System.EventArgs e)
        {
            Presenter.ViewConsignorCommand.Execute(null);
		}        
        
        private void OnConsigneeLabelClick(object sender, System.EventArgs e)
        {
            Presenter.ViewConsigneeCommand.Execute(null);            
        }

        /// <summary>
        /// Explicit implementation exposes the control's inherited Validate through the view
        /// interface.
        /// </summary>
        bool IConsolidationEditorView.Validate()
        {
            return base.Validate();
        }
	}
}
