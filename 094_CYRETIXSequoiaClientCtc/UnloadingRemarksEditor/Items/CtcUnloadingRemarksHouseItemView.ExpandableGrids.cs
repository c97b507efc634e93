/*
 * Wires the expandable list grids of a house-consignment unloading-remarks view into this control
 * and manages how the grids and field editors behave. Each Set...Grid call stores one injected
 * grid in a field, sets its expanded height, subscribes it to one of two expand handlers, hands it
 * a placeholder panel and table layout, and adds it to this control's top-level Controls. When a
 * grid expands, its group's handler (expected or actual) collapses every other grid of that group.
 * Field conditions are applied by walking the control tree recursively and matching each control's
 * Tag. A toggle button shows a floating summary panel that hides again when focus leaves it.
 */
namespace CYRETIX.Sequoia.Client.Ctc.UnloadingRemarksEditor.Items
{
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    using CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.Contracts;
    using CYRETIX.Sequoia.Client.Ctc.UnloadingRemarksEditor.Contracts;
    using CYRETIX.Sequoia.Controls.WinForms.ExpandableListControllerView;

    using DevExpress.XtraEditors;

    public partial class CtcUnloadingRemarksHouseItemView : UserControl, ICtcUnloadingRemarksHouseItemView
    {
        /// <summary>
        /// Hosts the house-level actual departure transport means grid; the setters below follow
        /// the same steps and differ only in field, height, handler, placeholder, table layout and
        /// tab index.
        /// </summary>
        public void SetActualDepartureTransportMeansGrid(IExpandableListControllerView departureTransportMeans)
        {
            // The field is overwritten without detaching the handler from any grid set earlier.
            m_ActualDepartureTransportMeansGridControl = departureTransportMeans;
            // Height used when the list is expanded; house-level grids use 200, while the item
            // packages grids use 140.
            m_ActualDepartureTransportMeansGridControl.ExpandedHeight = 200;
            // Subscribed to the actual-group handler, so expanding this grid collapses the other
            // actual grids and leaves the expected ones alone. Calling this setter twice with the
            // same view adds the handler twice.
            m_ActualDepartureTransportMeansGridControl.ControlExpanded += OnActualExpandingListExpanded;
            // House-level grids expand downward; the item-level setters leave ExpandDown at the
            // view's own default.
            m_ActualDepartureTransportMeansGridControl.ExpandDown = true;
            m_ActualDepartureTransportMeansGridControl.SetRelativePanel(pnlActualDepartureTransportMeansPlaceHolder, tlpHouseGrids);
            // The view is cast to Control for the WinForms steps, so a view that is not a Control
            // throws InvalidCastException here.
            Control actualDepartureTransportMeansControl = (Control)m_ActualDepartureTransportMeansGridControl;
            // Tab indices 7 to 13 go to the house grids and 18 to 25 to the item grids, in the
            // order the setters are written.
            actualDepartureTransportMeansControl.TabIndex = 7;
            // Added to this control's own Controls rather than to tlpHouseGrids, so the table
            // layout does not size or place the grid itself.
            Controls.Add(actualDepartureTransportMeansControl);
            // Raised to the top of the z-order so it is drawn over the controls beneath it.
            actualDepartureTransportMeansControl.BringToFront();
        }

        public void SetExpectedSupportingDocumentsGrid(IExpandableListControllerView supportingDocuments)
        {
            m_ExpectedSupportingDocumentsGridControl = supportingDocuments;
            m_ExpectedSupportingDocumentsGridControl.ExpandedHeight = 200;
            // Expected grids subscribe to the expected-group handler; apart from placeholder and
            // tab index, this is the only wiring difference from the actual setters.
            m_ExpectedSupportingDocumentsGridControl.ControlExpanded += OnExpectedExpandingListExpanded;
            m_ExpectedSupportingDocumentsGridControl.ExpandDown = true;
            m_ExpectedSupportingDocumentsGridControl.SetRelativePanel(pnlExpectedSupportingDocumentsPlaceHolder, tlpHouseGrids);
            Control expectedSupportingDocumentsControl = (Control)m_ExpectedSupportingDocumentsGridControl;
            expectedSupportingDocumentsControl.TabIndex = 8;
            Controls.Add(expectedSupportingDocumentsControl);
            expectedSupportingDocumentsControl.BringToFront();
        }

        public void SetActualSupportingDocumentsGrid(IExpandableListControllerView supportingDocuments)
        {
            m_ActualSupportingDocumentsGridControl = supportingDocuments;
            m_ActualSupportingDocumentsGridControl.ExpandedHeight = 200;
            m_ActualSupportingDocumentsGridControl.ControlExpanded += OnActualExpandingListExpanded;
            m_ActualSupportingDocumentsGridControl.ExpandDown = true;
            m_ActualSupportingDocumentsGridControl.SetRelativePanel(pnlActualSupportingDocumentsPlaceHolder, tlpHouseGrids);
            Control actualSupportingDocumentsControl = (Control)m_ActualSupportingDocumentsGridControl;
            actualSupportingDocumentsControl.TabIndex = 9;
            Controls.Add(actualSupportingDocumentsControl);
            actualSupportingDocumentsControl.BringToFront();
        }

        public void SetExpectedTransportDocumentsGrid(IExpandableListControllerView transportDocuments)
        {
            m_ExpectedTransportDocumentsGridControl = transportDocuments;
            m_ExpectedTransportDocumentsGridControl.ExpandedHeight = 200;
            m_ExpectedTransportDocumentsGridControl.ControlExpanded += OnExpectedExpandingListExpanded;
            m_ExpectedTransportDocumentsGridControl.ExpandDown = true;
            m_ExpectedTransportDocumentsGridControl.SetRelativePanel(pnlExpectedTransportDocumentsPlaceHolder, tlpHouseGrids);
            Control expectedTransportDocumentsControl = (Control)m_ExpectedTransportDocumentsGridControl;
            expectedTransportDocumentsControl.TabIndex = 10;
            Controls.Add(expectedTransportDocumentsControl);
            expectedTransportDocumentsControl.BringToFront();
        }

        public void SetActualTransportDocumentsGrid(IExpandableListControllerView transportDocuments)
        {
            m_ActualTransportDocumentsGridControl = transportDocuments;
            m_ActualTransportDocumentsGridControl.ExpandedHeight = 200;
            m_ActualTransportDocumentsGridControl.ControlExpanded += OnActualExpandingListExpanded;
            m_ActualTransportDocumentsGridControl.ExpandDown = true;
            m_ActualTransportDocumentsGridControl.SetRelativePanel(pnlActualTransportDocumentsPlaceHolder, tlpHouseGrids);
            Control actualTransportDocumentsControl = (Control)m_ActualTransportDocumentsGridControl;
            actualTransportDocumentsControl.TabIndex = 11;
            Controls.Add(actualTransportDocumentsControl);
            actualTransportDocumentsControl.BringToFront();
        }

        public void SetExpectedAdditionalReferencesGrid(IExpandableListControllerView additionalReferences)
        {
            m_ExpectedAdditionalReferencesGridControl = additionalReferences;
            m_ExpectedAdditionalReferencesGridControl.ExpandedHeight = 200;
            m_ExpectedAdditionalReferencesGridControl.ControlExpanded += OnExpectedExpandingListExpanded;
            m_ExpectedAdditionalReferencesGridControl.ExpandDown = true;
            m_ExpectedAdditionalReferencesGridControl.SetRelativePanel(pnlExpectedAdditionalReferencesPlaceHolder, tlpHouseGrids);
            Control expectedAdditionalReferencesControl = (Control)m_ExpectedAdditionalReferencesGridControl;
            expectedAdditionalReferencesControl.TabIndex = 12;
            Controls.Add(expectedAdditionalReferencesControl);
            expectedAdditionalReferencesControl.BringToFront();
        }

        public void SetActualAdditionalReferencesGrid(IExpandableListControllerView additionalReferences)
        {
            m_ActualAdditionalReferencesGridControl = additionalReferences;
            m_ActualAdditionalReferencesGridControl.ExpandedHeight = 200;
            m_ActualAdditionalReferencesGridControl.ControlExpanded += OnActualExpandingListExpanded;
            m_ActualAdditionalReferencesGridControl.ExpandDown = true;
            m_ActualAdditionalReferencesGridControl.SetRelativePanel(pnlActualAdditionalReferencesPlaceHolder, tlpHouseGrids);
            Control actualAdditionalReferencesControl = (Control)m_ActualAdditionalReferencesGridControl;
            actualAdditionalReferencesControl.TabIndex = 13;
            Controls.Add(actualAdditionalReferencesControl);
            actualAdditionalReferencesControl.BringToFront();
        }

        public void SetExpectedItemPackagesGrid(IExpandableListControllerView itemPackages)
        {
            m_ExpectedItemPackagesGridControl = itemPackages;
            // Item packages expand to 140 rather than 200, and item-level grids are tied to
            // tlpItemGrids instead of tlpHouseGrids.
            m_ExpectedItemPackagesGridControl.ExpandedHeight = 140;
            m_ExpectedItemPackagesGridControl.ControlExpanded += OnExpectedExpandingListExpanded;
            m_ExpectedItemPackagesGridControl.SetRelativePanel(pnlExpectedItemPackagesPlaceHolder, tlpItemGrids);
            Control expectedItemPackagesControl = (Control)m_ExpectedItemPackagesGridControl;
            expectedItemPackagesControl.TabIndex = 18;
            Controls.Add(expectedItemPackagesControl);
            expectedItemPackagesControl.BringToFront();
        }

        public void SetActualItemPackagesGrid(IExpandableListControllerView itemPackages)
        {
            m_ActualItemPackagesGridControl = itemPackages;
            m_ActualItemPackagesGridControl.ExpandedHeight = 140;
            m_ActualItemPackagesGridControl.ControlExpanded += OnActualExpandingListExpanded;
            m_ActualItemPackagesGridControl.SetRelativePanel(pnlActualItemPackagesPlaceHolder, tlpItemGrids);
            Control actualItemPackagesControl = (Control)m_ActualItemPackagesGridControl;
            actualItemPackagesControl.TabIndex = 19;
            Controls.Add(actualItemPackagesControl);
            actualItemPackagesControl.BringToFront();
        }

        public void SetExpectedItemSupportingDocumentsGrid(IExpandableListControllerView itemSupportingDocuments)
        {
            m_ExpectedItemSupportingDocumentsGridControl = itemSupportingDocuments;
            m_ExpectedItemSupportingDocumentsGridControl.ExpandedHeight = 200;
            m_ExpectedItemSupportingDocumentsGridControl.ControlExpanded += OnExpectedExpandingListExpanded;
            m_ExpectedItemSupportingDocumentsGridControl.SetRelativePanel(pnlExpectedItemSupportingDocumentsPlaceHolder, tlpItemGrids);
            Control expectedItemSupportingDocumentsControl = (Control)m_ExpectedItemSupportingDocumentsGridControl;
            expectedItemSupportingDocumentsControl.TabIndex = 20;
            Controls.Add(expectedItemSupportingDocumentsControl);
            expectedItemSupportingDocumentsControl.BringToFront();
        }

        public void SetActualItemSupportingDocumentsGrid(IExpandableListControllerView itemSupportingDocuments)
        {
            m_ActualItemSupportingDocumentsGridControl = itemSupportingDocuments;
            m_ActualItemSupportingDocumentsGridControl.ExpandedHeight = 200;
            m_ActualItemSupportingDocumentsGridControl.ControlExpanded += OnActualExpandingListExpanded;
            m_ActualItemSupportingDocumentsGridControl.SetRelativePanel(pnlActualItemSupportingDocumentsPlaceHolder, tlpItemGrids);
            Control actualItemSupportingDocumentsControl = (Control)m_ActualItemSupportingDocumentsGridControl;
            actualItemSupportingDocumentsControl.TabIndex = 21;
            Controls.Add(actualItemSupportingDocumentsControl);
            actualItemSupportingDocumentsControl.BringToFront();
        }

        public void SetExpectedItemTransportDocumentsGrid(IExpandableListControllerView itemTransportDocuments)
        {
            m_ExpectedItemTransportDocumentsGridControl = itemTransportDocuments;
            m_ExpectedItemTransportDocumentsGridControl.ExpandedHeight = 200;
            m_ExpectedItemTransportDocumentsGridControl.ControlExpanded += OnExpectedExpandingListExpanded;
            m_ExpectedItemTransportDocumentsGridControl.SetRelativePanel(pnlExpectedItemTransportDocumentsPlaceHolder, tlpItemGrids);
            Control expectedItemTransportDocumentsControl = (Control)m_ExpectedItemTransportDocumentsGridControl;
            expectedItemTransportDocumentsControl.TabIndex = 22;
            Controls.Add(expectedItemTransportDocumentsControl);
            expectedItemTransportDocumentsControl.BringToFront();
        }

        public void SetActualItemTransportDocumentsGrid(IExpandableListControllerView itemTransportDocuments)
        {
            m_ActualItemTransportDocumentsGridControl = itemTransportDocuments;
            m_ActualItemTransportDocumentsGridControl.ExpandedHeight = 200;
            m_ActualItemTransportDocumentsGridControl.ControlExpanded += OnActualExpandingListExpanded;
            m_ActualItemTransportDocumentsGridControl.SetRelativePanel(pnlActualItemTransportDocumentsPlaceHolder, tlpItemGrids);
            Control actualItemTransportDocumentsControl = (Control)m_ActualItemTransportDocumentsGridControl;
            actualItemTransportDocumentsControl.TabIndex = 23;
            Controls.Add(actualItemTransportDocumentsControl);
            actualItemTransportDocumentsControl.BringToFront();
        }

        public void SetExpectedItemAdditionalReferencesGrid(IExpandableListControllerView itemAdditionalReferences)
        {
            m_ExpectedItemAdditionalReferencesGridControl = itemAdditionalReferences;
            m_ExpectedItemAdditionalReferencesGridControl.ExpandedHeight = 200;
            m_ExpectedItemAdditionalReferencesGridControl.ControlExpanded += OnExpectedExpandingListExpanded;
            m_ExpectedItemAdditionalReferencesGridControl.SetRelativePanel(pnlExpectedItemAdditionalReferencesPlaceHolder, tlpItemGrids);
            Control expectedItemAdditionalReferencesControl = (Control)m_ExpectedItemAdditionalReferencesGridControl;
            expectedItemAdditionalReferencesControl.TabIndex = 24;
            Controls.Add(expectedItemAdditionalReferencesControl);
            expectedItemAdditionalReferencesControl.BringToFront();
        }

        public void SetActualItemAdditionalReferencesGrid(IExpandableListControllerView itemAdditionalReferences)
        {
            m_ActualItemAdditionalReferencesGridControl = itemAdditionalReferences;
            m_ActualItemAdditionalReferencesGridControl.ExpandedHeight = 200;
            m_ActualItemAdditionalReferencesGridControl.ControlExpanded += OnActualExpandingListExpanded;
            m_ActualItemAdditionalReferencesGridControl.SetRelativePanel(pnlActualItemAdditionalReferencesPlaceHolder, tlpItemGrids);
            Control actualItemAdditionalReferencesControl = (Control)m_ActualItemAdditionalReferencesGridControl;
            actualItemAdditionalReferencesControl.TabIndex = 25;
            Controls.Add(actualItemAdditionalReferencesControl);
            actualItemAdditionalReferencesControl.BringToFront();
        }

        /// <summary>
        /// Applies per-field conditions by Tag: the list is split into a read-only subset and an
        /// optional subset, and each subset is pushed through a recursive walk of this control's
        /// Controls. An empty list walks the tree but changes nothing; a null list throws at Where.
        /// </summary>
        public void SetControlConditions(IList<IDataElementViewControlCondition> dataElemensControlConditions)
        {
            ToggleControlsReadOnly(Controls, dataElemensControlConditions.Where(x => x.IsReadOnly == true).ToList());
            // The two passes set different properties, Enabled and background colour, so their
            // order does not change the result; a condition flagged both ways is applied by both.
            ToggleControlsOptional(Controls, dataElemensControlConditions.Where(x => x.IsOptional == true).ToList());
        }

        /// <summary>
        /// Switches the eight actual-value editors between editable and read-only together. TabStop
        /// is cleared while read-only so keyboard tabbing skips them, and restored when editable.
        /// The actual grids are not touched here.
        /// </summary>
        public void ToggleActualControlsReadOnly(bool isReadOnly)
        {
            txtActualUcr.Properties.ReadOnly = isReadOnly;
            txtActualUcr.TabStop = !isReadOnly;

            txtActualGrossMass.Properties.ReadOnly = isReadOnly;
            txtActualGrossMass.TabStop = !isReadOnly;

            txtActualItemCommodityCode.Properties.ReadOnly = isReadOnly;
            txtActualItemCommodityCode.TabStop = !isReadOnly;

            meActualGoodsDescription.Properties.ReadOnly = isReadOnly;
            meActualGoodsDescription.TabStop = !isReadOnly;

            beActualItemCusCode.Properties.ReadOnly = isReadOnly;
            beActualItemCusCode.TabStop = !isReadOnly;

            txtActualItemGrossMass.Properties.ReadOnly = isReadOnly;
            txtActualItemGrossMass.TabStop = !isReadOnly;

            txtActualItemNetMass.Properties.ReadOnly = isReadOnly;
            txtActualItemNetMass.TabStop = !isReadOnly;

            txtActualItemUcr.Properties.ReadOnly = isReadOnly;
            txtActualItemUcr.TabStop = !isReadOnly;
        }

        /// <summary>
        /// One-way: this method never makes the expected editors editable again. Unlike
        /// ToggleActualControlsReadOnly, it leaves their TabStop as is, so they stay in the tab
        /// order.
        /// </summary>
        public void SetExpectedControlsToReadOnly()
        {
            txtExpectedItemCommodityCode.Properties.ReadOnly = true;
            meExpectedGoodsDescription.Properties.ReadOnly = true;
            txtExpectedItemCusCode.Properties.ReadOnly = true;
            txtExpectedItemNetMass.Properties.ReadOnly = true;
            txtExpectedGrossMass.Properties.ReadOnly = true;
            txtExpectedItemGrossMass.Properties.ReadOnly = true;
            txtExpectedUcr.Properties.ReadOnly = true;
            txtExpectedItemUcr.Properties.ReadOnly = true;
        }

        /// <summary>
        /// Passing false overlays pnlActualDeleted and hides the four item-level actual grids,
        /// while the house-level actual grids and editors are not changed here. The four item grid
        /// fields must already be set, or the Visible assignment throws NullReferenceException.
        /// </summary>
        public void ToggleActualControlsVisibility(bool visible)
        {
            // Panel visibility is the inverse of the flag: it is shown exactly when the actual
            // controls are hidden.
            pnlActualDeleted.Visible = !visible;

            if (!visible)
            {
                // Raised to the top of its parent's z-order so it lies over the actual editors.
                pnlActualDeleted.BringToFront();
                ((Control)m_ActualItemAdditionalReferencesGridControl).Visible = false;
                ((Control)m_ActualItemPackagesGridControl).Visible = false;
                ((Control)m_ActualItemSupportingDocumentsGridControl).Visible = false;
                ((Control)m_ActualItemTransportDocumentsGridControl).Visible = false;
            }
            else
            {
                // Sent to the back so it no longer sits over the editors; it is also invisible
                // after the assignment above.
                pnlActualDeleted.SendToBack();
                ((Control)m_ActualItemAdditionalReferencesGridControl).Visible = true;
                ((Control)m_ActualItemPackagesGridControl).Visible = true;
                ((Control)m_ActualItemSupportingDocumentsGridControl).Visible = true;
                ((Control)m_ActualItemTransportDocumentsGridControl).Visible = true;
            }
        }

        /// <summary>
        /// Visits each control in the collection and applies the optional styling to every matching
        /// leaf, recursing through containers.
        /// </summary>
        private void ToggleControlsOptional(Control.ControlCollection controls, List<IDataElementViewControlCondition> controlsToMakeOptional)
        {
            foreach (Control control in controls)
            {
                ToggleControlOptional(control, controlsToMakeOptional);
            }
        }

        private void ToggleControlOptional(Control control, List<IDataElementViewControlCondition> controlsToMakeOptional)
        {
            // TableLayoutPanel derives from Panel, so this check has to come first: a table layout
            // is always descended into, even if it carries a Tag.
            if (control is TableLayoutPanel)
            {
                ToggleControlsOptional(control.Controls, controlsToMakeOptional);
                return;
            }

            // A plain Panel is descended into only when untagged. A tagged Panel is treated as a
            // field itself and matched below, and its children are not visited.
            if (control is Panel && string.IsNullOrEmpty(control.Tag?.ToString()))
            {
                ToggleControlsOptional(control.Controls, controlsToMakeOptional);
                return;
            }

            // Untagged leaves cannot match any condition.
            if (string.IsNullOrEmpty(control.Tag?.ToString()))
            {
                return;
            }

            // Matching is by string equality between each condition's Tag and the control's Tag
            // text, so a control tagged "X" matches a condition whose Tag is "X". The condition
            // tags are projected again for every control visited.
            if (!controlsToMakeOptional.Select(x => x.Tag).Contains(control.Tag?.ToString()))
            {
                return;
            }

            // Optional fields get the system control colour as background. Only DevExpress
            // BaseEdit editors are restyled, so a matching tagged Panel or other control is left
            // unchanged, and nothing in this file restores the earlier colour.
            Color controlBackgroundColor = SystemColors.Control;
            if (control is BaseEdit edit)
            {
                edit.Properties.Appearance.BackColor = controlBackgroundColor;
            }
        }

        /// <summary>
        /// The same walk as the optional pass, used for the read-only conditions.
        /// </summary>
        private void ToggleControlsReadOnly(Control.ControlCollection controls, List<IDataElementViewControlCondition> controlsToMakeReadOnly)
        {
            foreach (Control control in controls)
            {
                ToggleControlReadOnly(control, controlsToMakeReadOnly);
            }
        }

        private void ToggleControlReadOnly(Control control, List<IDataElementViewControlCondition> controlsToMakeReadOnly)
        {
            // Unlike the optional pass, every Panel is descended into whether tagged or not, so a
            // panel's own Tag never disables it; only its tagged descendants can match.
            if (control is TableLayoutPanel || control is Panel)
            {
                ToggleControlsReadOnly(control.Controls, controlsToMakeReadOnly);
                return;
            }

            if (string.IsNullOrEmpty(control.Tag?.ToString()))
            {
                return;
            }

            // Same string match on Tag as in the optional pass.
            if (!controlsToMakeReadOnly.Select(x => x.Tag).Contains(control.Tag?.ToString()))
            {
                return;
            }

            SetControlReadOnly(control);
        }

        /// <summary>
        /// Read-only is carried out by disabling the control rather than setting
        /// Properties.ReadOnly, so it also cannot take focus. Controls of any other type are
        /// ignored even when their Tag matches, and nothing in this file enables them again.
        /// </summary>
        private void SetControlReadOnly(Control control)
        {
            switch (control)
            {
                // ButtonEdit is itself a DevExpress BaseEdit, so both editor cases and
                // SimpleButton end up disabled.
                case ButtonEdit _:
                case BaseEdit _:
                case SimpleButton _:
                    control.Enabled = false;
                    break;
            }
        }

        /// <summary>
        /// Runs when any expected grid expands and collapses every other expected grid, so opening
        /// one closes the rest. Each field is compared by reference with sender. All eight fields,
        /// including the departure transport means grid, must be set before the first expansion,
        /// because a null field throws NullReferenceException at CollapseViewIfExpanded. args is
        /// not used.
        /// </summary>
        private void OnExpectedExpandingListExpanded(object sender, ControlExpandedEventArgs args)
        {
            // The sending grid is skipped so that the expansion which raised the event is kept.
            if (sender != m_ExpectedDepartureTransportMeansGridControl)
            {
                m_ExpectedDepartureTransportMeansGridControl.CollapseViewIfExpanded();
            }

            if (sender != m_ExpectedSupportingDocumentsGridControl)
            {
                m_ExpectedSupportingDocumentsGridControl.CollapseViewIfExpanded();
            }

            if (sender != m_ExpectedTransportDocumentsGridControl)
            {
                m_ExpectedTransportDocumentsGridControl.CollapseViewIfExpanded();
            }

            if (sender != m_ExpectedAdditionalReferencesGridControl)
            {
                m_ExpectedAdditionalReferencesGridControl.CollapseViewIfExpanded();
            }

            if (sender != m_ExpectedItemPackagesGridControl)
            {
                m_ExpectedItemPackagesGridControl.CollapseViewIfExpanded();
            }

            if (sender != m_ExpectedItemSupportingDocumentsGridControl)
            {
                m_ExpectedItemSupportingDocumentsGridControl.CollapseViewIfExpanded();
            }

            if (sender != m_ExpectedItemTransportDocumentsGridControl)
            {
                m_ExpectedItemTransportDocumentsGridControl.CollapseViewIfExpanded();
            }

            if (sender != m_ExpectedItemAdditionalReferencesGridControl)
            {
                m_ExpectedItemAdditionalReferencesGridControl.CollapseViewIfExpanded();
            }
        }

        /// <summary>
        /// Mirror of the expected handler for the actual group. Expanding an actual grid never
        /// collapses an expected one, so one grid of each group can be open at the same time.
        /// </summary>
        private void OnActualExpandingListExpanded(object sender, ControlExpandedEventArgs args)
        {
            if (sender != m_ActualDepartureTransportMeansGridControl)
            {
                m_ActualDepartureTransportMeansGridControl.CollapseViewIfExpanded();
            }

            if (sender != m_ActualSupportingDocumentsGridControl)
            {
                m_ActualSupportingDocumentsGridControl.CollapseViewIfExpanded();
            }

            if (sender != m_ActualTransportDocumentsGridControl)
            {
                m_ActualTransportDocumentsGridControl.CollapseViewIfExpanded();
            }

            if (sender != m_ActualAdditionalReferencesGridControl)
            {
                m_ActualAdditionalReferencesGridControl.CollapseViewIfExpanded();
            }

            if (sender != m_ActualItemPackagesGridControl)
            {
                m_ActualItemPackagesGridControl.CollapseViewIfExpanded();
            }

            if (sender != m_ActualItemSupportingDocumentsGridControl)
            {
                m_ActualItemSupportingDocumentsGridControl.CollapseViewIfExpanded();
            }

            if (sender != m_ActualItemTransportDocumentsGridControl)
            {
                m_ActualItemTransportDocumentsGridControl.CollapseViewIfExpanded();
            }

            if (sender != m_ActualItemAdditionalReferencesGridControl)
            {
                m_ActualItemAdditionalReferencesGridControl.CollapseViewIfExpanded();
            }
        }

        /// <summary>
        /// Toggles the house-consignment summary panel, with m_HouseConsignmentsGridShown recording
        /// its state. A click while the panel is shown hides it and detaches the Leave handler.
        /// Otherwise it shows the panel at the right edge and attaches the handler, so that moving
        /// focus elsewhere also hides it.
        /// </summary>
        private void OnShowHouseConsignmentSummariesClick(object sender, System.EventArgs e)
        {
            if (m_HouseConsignmentsGridShown)
            {
                // Detaching before hiding keeps a later Leave from acting on a closed panel, and
                // stops the handler from being attached twice on the next show.
                pnlHouseSummaryGridPanel.Leave -= OnHouseSummaryGridPanelLeave;
                pnlHouseSummaryGridPanel.Visible = false;
                m_HouseConsignmentsGridShown = false;
                return;
            }

            pnlHouseSummaryGridPanel.Visible = true;
            pnlHouseSummaryGridPanel.BringToFront();
            m_HouseConsignmentsGridShown = true;
            // The size is fixed at 500 by 150, and the panel is aligned to this control's right
            // edge while keeping its current Y. For example, with a control width of 1200 it is
            // placed at X = 700.
            const int width = 500;
            pnlHouseSummaryGridPanel.Width = width;
            pnlHouseSummaryGridPanel.Height = 150;
            pnlHouseSummaryGridPanel.Location = new Point(this.Size.Width - width, pnlHouseSummaryGridPanel.Location.Y);
            // Focus goes to the panel's first child so that focus is inside the panel and can
            // later leave it. The panel must contain at least one control, or Controls[0] throws
            // ArgumentOutOfRangeException.
            pnlHouseSummaryGridPanel.Controls[0].Focus();
            // Attached after focusing, so the handler is active only once focus is already inside
            // the panel.
            pnlHouseSummaryGridPanel.Leave += OnHouseSummaryGridPanelLeave;
        }

        /// <summary>
        /// Hides the panel when focus moves out of it. The handler detaches itself first, so it
        /// runs at most once per show.
        /// </summary>
        private void OnHouseSummaryGridPanelLeave(object sender, System.EventArgs e)
        {
            pnlHouseSummaryGridPanel.Leave -= OnHouseSummaryGridPanelLeave;

            // If focus went to the toggle button, hiding is left to that button's click. Hiding
            // here as well would clear m_HouseConsignmentsGridShown, and the click would then take
            // the show branch and reopen the panel at once.
            if (btnShowHouseSummaries.Focused)
            {
                return;
            }

            // The flag is cleared together with Visible so that the next button click takes the
            // show branch.
            pnlHouseSummaryGridPanel.Visible = false;
            m_HouseConsignmentsGridShown = false;
        }
    }
}
