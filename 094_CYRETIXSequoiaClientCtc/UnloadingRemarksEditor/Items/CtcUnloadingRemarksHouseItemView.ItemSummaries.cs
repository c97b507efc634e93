/*
 * Toggles a floating summary grid for house consignment items. A click on the toggle button either
 * hides the panel or shows it at 800 by 150, aligned to the right edge of the view, and focuses
 * its first child. The click also attaches a Leave handler. When focus leaves the panel, that
 * handler detaches itself and hides the panel, unless focus went to the toggle button; in that
 * case the button's own click closes it. m_HouseConsignmentsItemGridShown holds the shown state
 * that both handlers share.
 */
using System;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Ctc.UnloadingRemarksEditor.Contracts;

namespace CYRETIX.Sequoia.Client.Ctc.UnloadingRemarksEditor.Items
{
    public partial class CtcUnloadingRemarksHouseItemView : UserControl, ICtcUnloadingRemarksHouseItemView
    {
        private void OnShowHouseItemConsignmentSummariesClick(object sender, EventArgs e)
        {
            if (m_HouseConsignmentsItemGridShown)
            {
                // Each show attaches the Leave handler again, so it is detached here to keep it
                // from being subscribed twice.
                pnlHouseItemSummaryGridPanel.Leave -= OnHouseItemSummaryGridPanelLeave;

                pnlHouseItemSummaryGridPanel.Visible = false;
                m_HouseConsignmentsItemGridShown = false;

                return;
            }

            pnlHouseItemSummaryGridPanel.Visible = true;
            pnlHouseItemSummaryGridPanel.BringToFront();
            m_HouseConsignmentsItemGridShown = true;

            const int w = 800;
            pnlHouseItemSummaryGridPanel.Width = w;
            pnlHouseItemSummaryGridPanel.Height = 150;
            // The right edge of the panel is placed on the right edge of the view: with a view
            // 1000 wide, the panel starts at X 200. Y is kept.
            pnlHouseItemSummaryGridPanel.Location = new System.Drawing.Point(Size.Width - w, pnlHouseItemSummaryGridPanel.Location.Y);
            // The panel must already hold a child, which SetHouseItemSummaryGridControl adds; with
            // no child, Controls[0] throws.
            pnlHouseItemSummaryGridPanel.Controls[0].Focus();
            pnlHouseItemSummaryGridPanel.Leave += OnHouseItemSummaryGridPanelLeave;
        }

        private void OnHouseItemSummaryGridPanelLeave(object sender, EventArgs e)
        {
            pnlHouseItemSummaryGridPanel.Leave -= OnHouseItemSummaryGridPanelLeave;

            // Focus moving to the toggle button leaves the panel visible and the flag true, so
            // that button's click takes the hide branch.
            if (btnShowHouseItemSummaries.Focused)
            {
                return;
            }

            pnlHouseItemSummaryGridPanel.Visible = false;
            m_HouseConsignmentsItemGridShown = false;
        }

        // Dispose: built from UnloadingRemarksEditor/Items/CtcConsignmentItemView.Designer.cs
    }
}
