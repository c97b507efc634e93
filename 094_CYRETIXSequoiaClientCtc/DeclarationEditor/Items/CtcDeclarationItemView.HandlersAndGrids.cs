/*
 * Holds the item editor view's event handlers and grid placement. It binds and unbinds commands
 * and data, normalizes text and combo values on validation, and opens dropdowns with the Down key.
 * It also toggles the floating house and house item summary panels and filters goods description
 * keystrokes. The Set…Grid methods take expandable list controls supplied from outside and lay
 * each one over its placeholder panel. UnbindControls, reached through HostClosed, undoes the
 * bindings made by BindCommandsButtons and the form's data binding.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.Contracts;
using CYRETIX.Sequoia.Client.Ctc.Properties;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
using CYRETIX.Sequoia.Controls.WinForms.ExpandableListControllerView;
using Microsoft.Practices.Composite.Events;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Controls;

namespace CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.Items
{
    public partial class CtcDeclarationItemView
    {
        /// <summary>
        /// Detaches data bindings, command bindings and lookup handlers so the controls stop
        /// pushing to or reading from the presenter and binding sources once the host is closed.
        /// </summary>
        private void UnbindControls()
        {
            // Main tab page
            navHouseConsignmentNavigator.DataSource = null;            
            // Setting DataSource to null detaches each navigator from its binding source.
            navHouseItemConsignmentNavigator.DataSource = null;
            txtTraderReference.DataBindings.Clear();
            beDispatchCountry.DataBindings.Clear();
            txtGrossMass.DataBindings.Clear();
            cboTransportChargesMethodOfPayment.DataBindings.Clear();

            // Goods tab page
            txtItemCommodityCode.DataBindings.Clear();
            txtItemTraderReference.DataBindings.Clear();
            txtItemValueInGbp.DataBindings.Clear();
            txtItemPotentialDutyAmount.DataBindings.Clear();
            txtItemPotentialVatAmount.DataBindings.Clear();
            txtItemPotentialOtherAmount.DataBindings.Clear();
            txtItemPotGuaranteeAmount.DataBindings.Clear();
            meGoodsDescription.DataBindings.Clear();
            beItemCusCode.DataBindings.Clear();
            txtItemSupplementaryUnits.DataBindings.Clear();
            txtItemNetMass.DataBindings.Clear();
            txtItemGrossMass.DataBindings.Clear();
            cboItemTransportChargesMethodOfPayment.DataBindings.Clear();
            beItemDispatchCountry.DataBindings.Clear();
            beItemDestinationCountry.DataBindings.Clear();

            // Buttons            
            btnAddHouse.UnBind();
            // Reverses the Bind and BindProperty calls made in BindCommandsButtons.
            btnDeleteHouse.UnBind();            
            btnAddHouseItem.UnBind();
            btnDeleteHouseItem.UnBind();

            // Controls
            beDispatchCountry.UnBindButtonClicked();
            // Removes the click and key press lookup handlers attached with BindButtonClicked and
            // BindLookupKeyPress.
            beDispatchCountry.UnBindLookupKeyPress();
            beItemDispatchCountry.UnBindButtonClicked();
            beItemDispatchCountry.UnBindLookupKeyPress();
            beItemDestinationCountry.UnBindButtonClicked();
            beItemDestinationCountry.UnBindLookupKeyPress();
        }

        /// <summary>
        /// Connects the add and delete buttons and the country lookup edits to presenter commands.
        /// Each lambda is read when the command fires, so it supplies the value at that moment
        /// rather than at bind time.
        /// </summary>
        private void BindCommandsButtons()
        {
            // House
            btnAddHouse.Bind(m_Presenter.AddHouseCommand);
            // Remove acts on whatever house is current in the binding source when the button is
            // pressed; the item delete below works the same way on the current house item.
            btnDeleteHouse.BindProperty(m_Presenter.RemoveHouseCommand, x => m_HouseConsignmentsBindingSource.Current);

            // Item
            btnAddHouseItem.Bind(m_Presenter.AddHouseItemCommand);
            btnDeleteHouseItem.BindProperty(m_Presenter.RemoveHouseItemCommand, x => m_HouseItemConsignmentsBindingSource.Current);

            // Button & Controls            
            beDispatchCountry.BindButtonClicked(m_Presenter.LookupDispatchCountry, x => beDispatchCountry.Text);
            // The lookup runs with the edit's text at the moment of the click or key press, so a
            // partly typed country code is passed as the search term.
            beDispatchCountry.BindLookupKeyPress(m_Presenter.LookupDispatchCountry, x => beDispatchCountry.Text);

            beDestinationCountry.BindButtonClicked(m_Presenter.LookupDestinationCountry, x => beDestinationCountry.Text);
            beDestinationCountry.BindLookupKeyPress(m_Presenter.LookupDestinationCountry, x => beDestinationCountry.Text);

            beItemDispatchCountry.BindButtonClicked(m_Presenter.LookupItemDispatchCountry, x => beItemDispatchCountry.Text);
            beItemDispatchCountry.BindLookupKeyPress(m_Presenter.LookupItemDispatchCountry, x => beItemDispatchCountry.Text);
            
            beItemDestinationCountry.BindButtonClicked(m_Presenter.LookupItemDestinationCountry, x => beItemDestinationCountry.Text);
            beItemDestinationCountry.BindLookupKeyPress(m_Presenter.LookupItemDestinationCountry, x => beItemDestinationCountry.Text);
            
        }

        /// <summary>
        /// The host calls this on close; it is the only path shown that runs UnbindControls.
        /// </summary>
        public void HostClosed()
        {
            UnbindControls();
        }

        /// <summary>
        /// Trims surrounding whitespace from TextboxCore values; for example "  GB123 " becomes
        /// "GB123". Other sender types are ignored.
        /// </summary>
        private void OnTextBoxCoreValidating(object sender, CancelEventArgs e)
        {
            var textBoxCore = sender as Controls.WinForms.CoreControls.TextboxCore;
            if (textBoxCore != null)
            {
                // A null value is left null, so an unset field is not turned into an empty string.
                if (textBoxCore.EditValue == null)
                {
                    return;
                }
                textBoxCore.EditValue = textBoxCore.Text.Trim();

            }
        }

        /// <summary>
        /// Clears the value of a combo whose text is empty, so an emptied combo holds null rather
        /// than a stale selection.
        /// </summary>
        private void OnComboBoxValidating(object sender, CancelEventArgs e)
        {
            if (sender is DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit)
            {
                if (!string.IsNullOrEmpty(comboBoxEdit.Text))
                {
                    return;
                }

                comboBoxEdit.EditValue = null;
            }
        }

        /// <summary>
        /// KeyDown and KeyUp both route to ShowPopup; the IsPopupOpen check there keeps the second
        /// event of a key press from reopening a list that is already open.
        /// </summary>
        private void OnKeyDown(object sender, KeyEventArgs e)
        {
            ShowPopup(sender, e);
        }

        private void OnKeyUp(object sender, KeyEventArgs e)
        {
            ShowPopup(sender, e);
        }

        /// <summary>
        /// Opens the dropdown of a DevExpress LookUpEdit or ComboBoxEdit when Down is pressed;
        /// other keys and other controls do nothing.
        /// </summary>
        private static void ShowPopup(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                if (sender is DevExpress.XtraEditors.LookUpEdit lookupEditor)
                {
                    if (!lookupEditor.IsPopupOpen)
                    {
                        lookupEditor.ShowPopup();
                    }
                }
            }

            if (e.KeyCode == Keys.Down)
            {
                if (sender is DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit)
                {
                    if (!comboBoxEdit.IsPopupOpen)
                    {
                        comboBoxEdit.ShowPopup();
                    }
                }
            }
        }

        /// <summary>
        /// Only the editor's first button (index 0) clears the combo; any other button falls
        /// through untouched.
        /// </summary>
        private void OnComboBoxButtonClicked(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Index != 0)
            {
                return;
            }

            if (sender is DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit)
            {
                // Sets the value to an empty string. When OnComboBoxValidating is also wired to
                // this combo, the empty text later becomes null on validation.
                comboBoxEdit.EditValue = string.Empty;
            }
        }

        /// <summary>
        /// Converts an empty text box to a null value so that cleared fields hold null, with
        /// txtItemCommodityCode as the one exception that gets an empty string.
        /// </summary>
        private void OnTextboxValidating(object sender, CancelEventArgs e)
        {
            if (sender is Controls.WinForms.CoreControls.TextboxCore tbox)
            {
                if (string.IsNullOrEmpty(tbox.Text))
                {
                    // The match is on the control's Name string, so renaming that control in the
                    // designer silently changes this behaviour.
                    if (tbox.Name == "txtItemCommodityCode")
                    {
                        // Must display empty string for "CommodityCode" control
                        tbox.EditValue = string.Empty;
                    }
                    else
                    {
                        tbox.EditValue = null;
                    }
                }
            }
        }

        /// <summary>
        /// Shows or hides the floating house summary panel and keeps m_HouseConsignmentsGridShown
        /// in step with its visibility.
        /// </summary>
        private void OnToggleHouseConsignmentsClick(object sender, ItemClickEventArgs e)
        {
            if (m_HouseConsignmentsGridShown)
            {
                // The Leave handler is removed on hide and added only on show, so it is never
                // attached twice.
                pnlHouseSummaryGridPanel.Leave -= OnHouseSummaryGridPanelLeave;
                pnlHouseSummaryGridPanel.Visible = false;
                m_HouseConsignmentsGridShown = false;
            }
            else
            {
                pnlHouseSummaryGridPanel.Visible = true;
                pnlHouseSummaryGridPanel.BringToFront();
                m_HouseConsignmentsGridShown = true;
                const int width = 960;
                pnlHouseSummaryGridPanel.Width = width;
                pnlHouseSummaryGridPanel.Height = 220;
                // Right-aligns the 960-pixel panel with the view: for a view 1200 wide, X becomes
                // 1200 − 960 = 240. A view narrower than 960 gives a negative X.
                pnlHouseSummaryGridPanel.Location = new System.Drawing.Point(Size.Width - width, pnlHouseSummaryGridPanel.Location.Y);
                // Assumes the panel has at least one child control. Moving focus inside it is what
                // lets the Leave event fire when the user clicks elsewhere.
                pnlHouseSummaryGridPanel.Controls[0].Focus();
                pnlHouseSummaryGridPanel.Leave += OnHouseSummaryGridPanelLeave;
            }
        }

        /// <summary>
        /// Closes the panel when focus leaves it, with the same cleanup as the hide branch of the
        /// toggle.
        /// </summary>
        private void OnHouseSummaryGridPanelLeave(object sender, EventArgs e)
        {
            pnlHouseSummaryGridPanel.Leave -= OnHouseSummaryGridPanelLeave;
            pnlHouseSummaryGridPanel.Visible = false;
            m_HouseConsignmentsGridShown = false;
        }

        /// <summary>
        /// The same show and hide logic as the house panel, applied to the house item summary
        /// panel, which is 250 high instead of 220.
        /// </summary>
        private void OnToggleHouseConsignmentsItemsClick(object sender, ItemClickEventArgs e)
        {
            if (m_HouseConsignmentsItemGridShown)
            {
                pnlHouseItemSummaryGridPanel.Leave -= OnHouseItemSummaryGridPanelLeave;
                pnlHouseItemSummaryGridPanel.Visible = false;
                m_HouseConsignmentsItemGridShown = false;
            }
            else
            {
                pnlHouseItemSummaryGridPanel.Visible = true;
                pnlHouseItemSummaryGridPanel.BringToFront();
                m_HouseConsignmentsItemGridShown = true;
                const int width = 960;
                pnlHouseItemSummaryGridPanel.Width = width;
                pnlHouseItemSummaryGridPanel.Height = 250;
                pnlHouseItemSummaryGridPanel.Location = new System.Drawing.Point(Size.Width - width, pnlHouseItemSummaryGridPanel.Location.Y);
                pnlHouseItemSummaryGridPanel.Controls[0].Focus();
                pnlHouseItemSummaryGridPanel.Leave += OnHouseItemSummaryGridPanelLeave;
            }
        }

        private void OnHouseItemSummaryGridPanelLeave(object sender, EventArgs e)
        {
            pnlHouseItemSummaryGridPanel.Leave -= OnHouseItemSummaryGridPanelLeave;
            pnlHouseItemSummaryGridPanel.Visible = false;
            m_HouseConsignmentsItemGridShown = false;
        }

        /// <summary>
        /// Limits typed goods description characters to the set in the pattern; the key is dropped
        /// when Handled is true.
        /// </summary>
        private void OnGoodsDescriptionKeyPress(object sender, KeyPressEventArgs e)
        {
            // With exactly Ctrl held, keys pass unfiltered so shortcuts keep working. Text pasted
            // this way never passes through this filter, because the handler only sees typed
            // characters.
            if ((ModifierKeys == Keys.Control))
            {
                return;
            }
            // Backspace and Enter are allowed so the user can delete and start new lines.
            if (new[] { '\b', '\r' }.Contains(e.KeyChar))
            {
                return;
            }
            // The pattern tests one character against a whitelist of letters A–Z, digits, space
            // and listed punctuation including £. For example "é" or a tab gets no match, so
            // Handled is true and the character is discarded.
            e.Handled = !System.Text.RegularExpressions.Regex.IsMatch(e.KeyChar.ToString(),
                "^[A-Za-z0-9 \\.,\\-\\(\\)/'\\+:=\\?\\{\\}\\[\\]!£\\$@|~^_#&%\\*;<>\\\\]");
        }

        /// <summary>
        /// Each Set…Grid method takes an expandable list control and lays it over its placeholder
        /// panel. The placeholder's height becomes the collapsed height, a fixed expanded height is
        /// set, and OnExpandingListExpanded is subscribed. Because that subscription adds a handler
        /// on every call, each method should be called once per grid.
        /// </summary>
        public void SetDepartureTransportMeansGrid(IExpandableListControllerView departureTransportMeans)
        {
            m_DepartureTransportMeansGridControl = departureTransportMeans;
            // Collapsed height equals the placeholder height, so the collapsed grid covers exactly
            // the space reserved in the designer.
            m_DepartureTransportMeansGridControl.CollapsedHeight = pnlDepartureTransportMeansPlaceHolder.Size.Height;
            m_DepartureTransportMeansGridControl.ExpandedHeight = 200;
            // Each call adds another handler, so calling this method twice would raise
            // OnExpandingListExpanded twice per expansion.
            m_DepartureTransportMeansGridControl.ControlExpanded += OnExpandingListExpanded;
            // These grids grow downward when expanded; the three "additional" grids on the header
            // and two on the item leave ExpandDown unset.
            m_DepartureTransportMeansGridControl.ExpandDown = true;
            // The view must also be a WinForms Control; otherwise the cast yields null and the
            // next line throws.
            var control = m_DepartureTransportMeansGridControl as Control;
            control.Location = pnlDepartureTransportMeansPlaceHolder.Location;
            control.Size = pnlDepartureTransportMeansPlaceHolder.Size;
            // Header grids take tab indices 6 to 12 in the order of these methods, placing them
            // among the designer controls in the tab order.
            control.TabIndex = 6;
            // Added to the view itself, not the placeholder, and brought to front so it draws over
            // the placeholder and can expand past its bounds.
            Controls.Add(control);
            // Top, left and right anchoring stretches the grid horizontally with the view while
            // its top edge stays fixed.
            control.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            control.BringToFront();
        }

        public void SetPreviousDocumentsGrid(IExpandableListControllerView previousDocuments)
        {
            m_PreviousDocumentsGridControl = previousDocuments;
            m_PreviousDocumentsGridControl.CollapsedHeight = pnlPreviousDocumentsPlaceHolder.Size.Height;
            m_PreviousDocumentsGridControl.ExpandedHeight = 200;
            m_PreviousDocumentsGridControl.ControlExpanded += OnExpandingListExpanded;
            m_PreviousDocumentsGridControl.ExpandDown = true;
            var control = m_PreviousDocumentsGridControl as Control;
            control.Location = pnlPreviousDocumentsPlaceHolder.Location;
            control.Size = pnlPreviousDocumentsPlaceHolder.Size;
            control.TabIndex = 7;
            Controls.Add(control);
            control.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            control.BringToFront();
        }

        /// <summary>
        /// The same placement as the grids above, with a 150-pixel expanded height for supporting
        /// documents.
        /// </summary>
        public void SetSupportingDocumentsGrid(IExpandableListControllerView supportingDocuments)
        {
            m_SupportingDocumentsGridControl = supportingDocuments;
            m_SupportingDocumentsGridControl.CollapsedHeight = pnlSupportingDocumentsPlaceHolder.Size.Height;
            m_SupportingDocumentsGridControl.ExpandedHeight = 150;
            m_SupportingDocumentsGridControl.ControlExpanded += OnExpandingListExpanded;
            m_SupportingDocumentsGridControl.ExpandDown = true;
            var control = m_SupportingDocumentsGridControl as Control;
            control.Location = pnlSupportingDocumentsPlaceHolder.Location;
            control.Size = pnlSupportingDocumentsPlaceHolder.Size;
            control.TabIndex = 8;
            Controls.Add(control);
            control.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            control.BringToFront();
        }

        public void SetTransportDocumentsGrid(IExpandableListControllerView transportDocuments)
        {
            m_TransportDocumentsGridControl = transportDocuments;
            m_TransportDocumentsGridControl.CollapsedHeight = pnlTransportDocumentsPlaceHolder.Size.Height;
            m_TransportDocumentsGridControl.ExpandedHeight = 125;
            m_TransportDocumentsGridControl.ControlExpanded += OnExpandingListExpanded;
            m_TransportDocumentsGridControl.ExpandDown = true;
            var control = m_TransportDocumentsGridControl as Control;
            control.Location = pnlTransportDocumentsPlaceHolder.Location;
            control.Size = pnlTransportDocumentsPlaceHolder.Size;
            control.TabIndex = 9;
            Controls.Add(control);
            control.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            control.BringToFront();
        }

        /// <summary>
        /// Does not set ExpandDown, so this grid keeps the control's own default direction.
        /// </summary>
        public void SetAdditionalInformationGrid(IExpandableListControllerView additionalInformation)
        {
            m_AdditionalInformationGridControl = additionalInformation;
            m_AdditionalInformationGridControl.CollapsedHeight = pnlAdditionalInformationPlaceHolder.Size.Height;
            m_AdditionalInformationGridControl.ExpandedHeight = 150;
            m_AdditionalInformationGridControl.ControlExpanded += OnExpandingListExpanded;
            var control = m_AdditionalInformationGridControl as Control;
            control.Location = pnlAdditionalInformationPlaceHolder.Location;
            control.Size = pnlAdditionalInformationPlaceHolder.Size;
            control.TabIndex = 10;
            Controls.Add(control);
            control.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            control.BringToFront();
        }

        public void SetAdditionalReferencesGrid(IExpandableListControllerView additionalReferences)
        {
            m_AdditionalReferencesGridControl = additionalReferences;
            m_AdditionalReferencesGridControl.CollapsedHeight = pnlAdditionalReferencesPlaceHolder.Size.Height;
            m_AdditionalReferencesGridControl.ExpandedHeight = 180;
            m_AdditionalReferencesGridControl.ControlExpanded += OnExpandingListExpanded;
            var control = m_AdditionalReferencesGridControl as Control;
            control.Location = pnlAdditionalReferencesPlaceHolder.Location;
            control.Size = pnlAdditionalReferencesPlaceHolder.Size;
            control.TabIndex = 11;
            Controls.Add(control);
            control.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            control.BringToFront();
        }

        public void SetAdditionalSupplyChainActorsGrid(IExpandableListControllerView additionalSupplyChainActors)
        {
            m_AdditionalSupplyChainActorsGridControl = additionalSupplyChainActors;
            m_AdditionalSupplyChainActorsGridControl.CollapsedHeight = pnlAdditionalSupplyChainActorsPlaceHolder.Size.Height;
            m_AdditionalSupplyChainActorsGridControl.ExpandedHeight = 200;
            m_AdditionalSupplyChainActorsGridControl.ControlExpanded += OnExpandingListExpanded;
            var control = m_AdditionalSupplyChainActorsGridControl as Control;
            control.Location = pnlAdditionalSupplyChainActorsPlaceHolder.Location;
            control.Size = pnlAdditionalSupplyChainActorsPlaceHolder.Size;
            control.TabIndex = 12;
            Controls.Add(control);
            control.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            control.BringToFront();
        }

        /// <summary>
        /// Item tab grids use tab indices 18 to 23, so they follow the item tab's own fields in the
        /// tab order.
        /// </summary>
        public void SetItemPackagesGrid(IExpandableListControllerView itemPackages)
        {
            m_ItemPackagesGridControl = itemPackages;
            m_ItemPackagesGridControl.CollapsedHeight = pnlItemPackagesPlaceHolder.Size.Height;
            m_ItemPackagesGridControl.ExpandedHeight = 200;
            m_ItemPackagesGridControl.ControlExpanded += OnExpandingListExpanded;
            m_ItemPackagesGridControl.ExpandDown = true;
            var control = m_ItemPackagesGridControl as Control;
            control.Location = pnlItemPackagesPlaceHolder.Location;
            control.Size = pnlItemPackagesPlaceHolder.Size;
            control.TabIndex = 18;
            Controls.Add(control);
            control.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            control.BringToFront();
        }

        public void SetItemPreviousDocumentsGrid(IExpandableListControllerView itemPreviousDocuments)
        {
            m_ItemPreviousDocumentsGridControl = itemPreviousDocuments;
            m_ItemPreviousDocumentsGridControl.CollapsedHeight = pnlItemPreviousDocumentsPlaceHolder.Size.Height;
            m_ItemPreviousDocumentsGridControl.ExpandedHeight = 200;
            m_ItemPreviousDocumentsGridControl.ControlExpanded += OnExpandingListExpanded;
            m_ItemPreviousDocumentsGridControl.ExpandDown = true;
            var control = m_ItemPreviousDocumentsGridControl as Control;
            control.Location = pnlItemPreviousDocumentsPlaceHolder.Location;
            control.Size = pnlItemPreviousDocumentsPlaceHolder.Size;
            control.TabIndex = 19;
            Controls.Add(control);
            control.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            control.BringToFront();
        }

        public void SetItemSupportingDocumentsGrid(IExpandableListControllerView itemSupportingDocuments)
        {
            m_ItemSupportingDocumentsGridControl = itemSupportingDocuments;
            m_ItemSupportingDocumentsGridControl.CollapsedHeight = pnlItemSupportingDocumentsPlaceHolder.Size.Height;
            m_ItemSupportingDocumentsGridControl.ExpandedHeight = 170;
            m_ItemSupportingDocumentsGridControl.ControlExpanded += OnExpandingListExpanded;
            m_ItemSupportingDocumentsGridControl.ExpandDown = true;
            var control = m_ItemSupportingDocumentsGridControl as Control;
            control.Location = pnlItemSupportingDocumentsPlaceHolder.Location;
            control.Size = pnlItemSupportingDocumentsPlaceHolder.Size;
            control.TabIndex = 20;
            Controls.Add(control);
            control.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            control.BringToFront();
        }

        public void SetItemTransportDocumentsGrid(IExpandableListControllerView itemTransportDocuments)
        {
            m_ItemTransportDocumentsGridControl = itemTransportDocuments;
            m_ItemTransportDocumentsGridControl.CollapsedHeight = pnlItemTransportDocumentsPlaceHolder.Size.Height;
            m_ItemTransportDocumentsGridControl.ExpandedHeight = 138;
            m_ItemTransportDocumentsGridControl.ControlExpanded += OnExpandingListExpanded;
            m_ItemTransportDocumentsGridControl.ExpandDown = true;
            var control = m_ItemTransportDocumentsGridControl as Control;
            control.Location = pnlItemTransportDocumentsPlaceHolder.Location;
            control.Size = pnlItemTransportDocumentsPlaceHolder.Size;
            control.TabIndex = 21;
            Controls.Add(control);
            control.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            control.BringToFront();
        }

        public void SetItemAdditionalInformationGrid(IExpandableListControllerView itemAdditionalInformation)
        {
            m_ItemAdditionalInformationGridControl = itemAdditionalInformation;
            m_ItemAdditionalInformationGridControl.CollapsedHeight = pnlItemAdditionalInformationPlaceHolder.Size.Height;
            m_ItemAdditionalInformationGridControl.ExpandedHeight = 185;
            m_ItemAdditionalInformationGridControl.ControlExpanded += OnExpandingListExpanded;
            var control = m_ItemAdditionalInformationGridControl as Control;
            control.Location = pnlItemAdditionalInformationPlaceHolder.Location;
            control.Size = pnlItemAdditionalInformationPlaceHolder.Size;
            control.TabIndex = 22;
            Controls.Add(control);
            control.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            control.BringToFront();
        }

        public void SetItemAdditionalReferencesGrid(IExpandableListControllerView itemAdditionalReferences)
        {
            m_ItemAdditionalReferencesGridControl = itemAdditionalReferences;
            m_ItemAdditionalReferencesGridControl.CollapsedHeight = pnlItemAdditionalReferencesPlaceHolder.Size.Height;
            m_ItemAdditionalReferencesGridControl.ExpandedHeight = 200;
            m_ItemAdditionalReferencesGridControl.ControlExpanded += OnExpandingListExpanded;
            var control = m_ItemAdditionalReferencesGridControl as Control;
            control.Location = pnlItemAdditionalReferencesPlaceHolder.Location;
            control.Size = pnlItemAdditionalReferencesPlaceHolder.Size;
            control.TabIndex = 23;
            Controls.Add(control);
            control.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            control.BringToFront();
        }
    }
}
