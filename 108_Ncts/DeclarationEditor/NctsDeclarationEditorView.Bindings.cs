// Written for the build: the members of the NCTS declaration editor view that its designer and its other piece
// (Source/Clients/.../DeclarationEditor/NctsDeclarationEditorView.cs) call and no file of the first commit declares:
// binding the presenter's commands (the ones HostClosed unbinds), binding the entity lookups to the header and item
// (the properties DeclarationLookupManager sets), and the designer's event handlers.
namespace CYRETIX.Sequoia.Client.Ncts.DeclarationEditor
{
    using System;
    using System.Windows.Forms;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
    using CYRETIX.Sequoia.Controls.WinForms.CommandBinders;
    using FensaFen.UI.WinForms;

    public partial class NctsDeclarationEditorView
    {
        /// <summary>
        /// Presenter must already be set, because every binding reads a command from it. Toolbar
        /// buttons fire on click, and lookup controls fire when they ask to show their lookup.
        /// </summary>
        private void BindCommands()
        {
            BarItemClickedCommandBinder.Bind(Presenter.SaveCommand, tbnSave);
            BarItemClickedCommandBinder.Bind(Presenter.SendCommand, tbnSend);
            BarItemClickedCommandBinder.Bind(Presenter.DeleteCommand, tbnDelete);
            BarItemClickedCommandBinder.Bind(Presenter.ErrorsCommand, tbnErrors);
            BarItemClickedCommandBinder.Bind(Presenter.PrintCommand, tbnPrint);

            // Clicking the edit's button and pressing the lookup key both run the same commodity
            // code command, each passing the edit's current Text as the parameter.
            ButtonEditButtonClickedCommandBinder.Bind(Presenter.LookupCommodityCodeCommand, beCommodityCode, b => b.Text);
            ButtonEditLookupKeyPressCommandBinder.Bind(Presenter.LookupCommodityCodeCommand, beCommodityCode, b => b.Text);

            LookupControlShowLookupCommandBinder.Bind(Presenter.LookupHeaderDispatchCountryCommand, elcDispatchCountry);
            LookupControlShowLookupCommandBinder.Bind(Presenter.LookupHeaderDestinationCountryCommand, elcDestinationCountry);
            LookupControlShowLookupCommandBinder.Bind(Presenter.LookupDepartureTransportCountryCommand, elcDepartureTransportCountry);
            LookupControlShowLookupCommandBinder.Bind(Presenter.LookupBorderTransportCountryCommand, elcBorderTransportCountry);
            LookupControlShowLookupCommandBinder.Bind(Presenter.LookupDepartureOfficeCommand, elcDepartureOffice);
            LookupControlShowLookupCommandBinder.Bind(Presenter.LookupDestinationOfficeCommand, elcDestinationOffice);
            LookupControlShowLookupCommandBinder.Bind(Presenter.LookupItemDispatchCountryCommand, elcItemDispatchCountry);
            LookupControlShowLookupCommandBinder.Bind(Presenter.LookupItemDestinationCountryCommand, elcItemDestinationCountry);
        }

        /// <summary>
        /// Header lookups are registered on the header binding manager and item lookups on the item
        /// manager. Each one uses a property path taken from EntityPropertyDescriptors rather than
        /// a literal string.
        /// </summary>
        private void BindControls()
        {
            var headerDescriptor = EntityPropertyDescriptors.NctsDeclarationHeader;
            var itemDescriptor = EntityPropertyDescriptors.NctsDeclarationItem;

            AddBinding(cbmNctsDeclarationHeader, elcDispatchCountry, typeof(NctsDeclarationHeader), headerDescriptor.DispatchCountry.PropertyPath);
            AddBinding(cbmNctsDeclarationHeader, elcDestinationCountry, typeof(NctsDeclarationHeader), headerDescriptor.DestinationCountry.PropertyPath);
            AddBinding(cbmNctsDeclarationHeader, elcDepartureTransportCountry, typeof(NctsDeclarationHeader), headerDescriptor.DepartureTransportCountry.PropertyPath);
            AddBinding(cbmNctsDeclarationHeader, elcBorderTransportCountry, typeof(NctsDeclarationHeader), headerDescriptor.BorderTransportCountry.PropertyPath);
            // The office controls bind to the DepartureEuCustomsOffice and
            // DestinationEuCustomsOffice paths, whose names differ from the control names.
            AddBinding(cbmNctsDeclarationHeader, elcDepartureOffice, typeof(NctsDeclarationHeader), headerDescriptor.DepartureEuCustomsOffice.PropertyPath);
            AddBinding(cbmNctsDeclarationHeader, elcDestinationOffice, typeof(NctsDeclarationHeader), headerDescriptor.DestinationEuCustomsOffice.PropertyPath);
            // The two item-level country controls go to the item manager and the item entity type,
            // not the header.
            AddBinding(cbmNctsDeclarationItem, elcItemDispatchCountry, typeof(NctsDeclarationItem), itemDescriptor.DispatchCountry.PropertyPath);
            AddBinding(cbmNctsDeclarationItem, elcItemDestinationCountry, typeof(NctsDeclarationItem), itemDescriptor.DestinationCountry.PropertyPath);
        }

        /// <summary>
        /// This only appends a descriptor pairing the control with an entity type and path to the
        /// manager's Descriptors collection; the control itself is not touched here.
        /// </summary>
        private static void AddBinding(ControlBindingManager bindingManager, Control controlToBind, Type typeToBind, string propertyPath)
        {
            bindingManager.Descriptors.Add(new ControlBindingDescriptor(controlToBind, typeToBind, propertyPath));
        }

        /// <summary>The form caption follows the declaration's LRN.</summary>
        private void OnLrnTextChanged(object sender, EventArgs e)
        {
            // An empty LRN leaves the current caption untouched, so clearing the field never
            // produces a bare "NCTS Declaration - ".
            if (string.IsNullOrEmpty(dblLrn.Text))
                return;
            // For example, the LRN ABC123 gives "NCTS Declaration - ABC123". The caption is stored
            // even when no form is found yet.
            m_FormCaption = string.Format("NCTS Declaration - {0}", dblLrn.Text);
            // FindForm returns null while the view is not yet placed on a form, and in that case
            // only the stored caption changes.
            var form = FindForm();
            if (form != null)
                form.Text = m_FormCaption;
        }

        /// <summary>The security information panel belongs to the header page: it is hidden on the item page.</summary>
        private void OnTabDeclarationDetailSelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            // The panel shows only when it is expanded and the header page is selected. Moving to
            // the item page hides it without clearing m_IsSecurityInfoExpanded, so coming back to
            // the header shows it again.
            pnlSecurityPanel.Visible = m_IsSecurityInfoExpanded && e.Page == tpgDeclarationHeader;
        }

        /// <summary>Shows or hides the security information panel (the button shows the arrow of the next action).</summary>
        private void btnToggleSecurityInfomration_Click(object sender, EventArgs e)
        {
            // Image index 1 is used while expanded and 0 while collapsed. Unlike the page-change
            // handler, this does not look at the selected page.
            m_IsSecurityInfoExpanded = !m_IsSecurityInfoExpanded;
            btnToggleSecurityInfomration.ImageIndex = m_IsSecurityInfoExpanded ? 1 : 0;
            pnlSecurityPanel.Visible = m_IsSecurityInfoExpanded;
            if (m_IsSecurityInfoExpanded)
            {
                // The panel is positioned before BringToFront so that it lands in place and then
                // sits above its sibling controls.
                MaintainSecurityControlPanelPositionOnResize();
                pnlSecurityPanel.BringToFront();
            }
        }
    }
}
