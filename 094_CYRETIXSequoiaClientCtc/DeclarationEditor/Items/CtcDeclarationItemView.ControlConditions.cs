/*
 * Adds two item-level expandable lists to the form, applies read-only and optional conditions to
 * tagged controls, keeps at most one expandable list open, and trims the text of code combo boxes.
 * Each SetItem...Grid method lays an injected list over a placeholder panel and subscribes it to
 * OnExpandingListExpanded, which collapses every other list when one expands. SetControlConditions
 * walks the control tree recursively and matches each control's Tag against the condition Tags.
 * Every list field that OnExpandingListExpanded reads must be assigned before any list expands,
 * because each one is dereferenced without a null check.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.Contracts;
using CYRETIX.Sequoia.Controls.WinForms.ExpandableListControllerView;

namespace CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.Items
{
    public partial class CtcDeclarationItemView : UserControl, ICtcDeclarationItemView
    {
        /// <summary>
        /// Makes the injected list take the placeholder's place: its collapsed height equals the
        /// placeholder height, so the layout matches while collapsed, and it grows to 200 pixels
        /// when expanded.
        /// </summary>
        public void SetItemAdditionalSupplyChainActorsGrid(IExpandableListControllerView itemAdditionalSupplyChainActors)
        {
            m_ItemAdditionalSupplyChainActorsGridControl = itemAdditionalSupplyChainActors;
            m_ItemAdditionalSupplyChainActorsGridControl.CollapsedHeight = pnlItemAdditionalSupplyChainActorsPlaceHolder.Size.Height;
            m_ItemAdditionalSupplyChainActorsGridControl.ExpandedHeight = 200;
            // This subscription is what lets expanding this list close all the others.
            m_ItemAdditionalSupplyChainActorsGridControl.ControlExpanded += OnExpandingListExpanded;
            // The view must also be a WinForms Control, or this cast throws InvalidCastException.
            Control itemAdditionalSupplyChainActorsControl = (Control)m_ItemAdditionalSupplyChainActorsGridControl;
            itemAdditionalSupplyChainActorsControl.Location = pnlItemAdditionalSupplyChainActorsPlaceHolder.Location;
            itemAdditionalSupplyChainActorsControl.Size = pnlItemAdditionalSupplyChainActorsPlaceHolder.Size;
            itemAdditionalSupplyChainActorsControl.TabIndex = 24;
            Controls.Add(itemAdditionalSupplyChainActorsControl);
            // Only the width follows the form; the height stays under the control of the collapsed
            // and expanded heights.
            itemAdditionalSupplyChainActorsControl.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right;
            // Without BringToFront the placeholder panel and nearby controls would paint over the
            // list, most visibly when it expands to 200 pixels.
            itemAdditionalSupplyChainActorsControl.BringToFront();
        }

        /// <summary>
        /// Works the same way as the supply-chain actors list, with tab index 25 so it comes right
        /// after that list.
        /// </summary>
        public void SetItemDangerousGoodsGrid(IExpandableListControllerView itemDangerousGoods)
        {
            m_ItemDangerousGoodsGridControl = itemDangerousGoods;
            m_ItemDangerousGoodsGridControl.CollapsedHeight = pnlItemDangerousGoodsPlaceHolder.Size.Height;
            m_ItemDangerousGoodsGridControl.ExpandedHeight = 200;
            m_ItemDangerousGoodsGridControl.ControlExpanded += OnExpandingListExpanded;
            Control itemDangerousGoodsControl = (Control)m_ItemDangerousGoodsGridControl;
            itemDangerousGoodsControl.Location = pnlItemDangerousGoodsPlaceHolder.Location;
            itemDangerousGoodsControl.Size = pnlItemDangerousGoodsPlaceHolder.Size;
            itemDangerousGoodsControl.TabIndex = 25;
            Controls.Add(itemDangerousGoodsControl);
            itemDangerousGoodsControl.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right;
            itemDangerousGoodsControl.BringToFront();
        }
        /// <summary>
        /// Each kind of condition is filtered once into a list, so the recursive walk does not
        /// filter again at every control. A condition marked both read-only and optional gets both
        /// treatments. A null list throws.
        /// </summary>
        public void SetControlConditions(IList<IDataElementViewControlCondition> dataElemensControlConditions)
        {
            ToggleControlsReadOnly(Controls, dataElemensControlConditions.Where(x => x.IsReadOnly).ToList());
            ToggleControlsOptional(Controls, dataElemensControlConditions.Where(x => x.IsOptional).ToList());
        }
        private void ToggleControlsOptional(Control.ControlCollection controls, List<IDataElementViewControlCondition> controlsToMakeOptional)
        {
            foreach (Control control in controls)
            {
                ToggleControlOptional(control, controlsToMakeOptional);
            }
        }
        /// <summary>
        /// A TableLayoutPanel is always searched through, even if it has a Tag. Any other Panel is
        /// searched through only when its Tag is empty; a tagged Panel is treated as a leaf and,
        /// not being a BaseEdit, is left unchanged. For example, a TextEdit with Tag "X" and an
        /// optional condition with Tag "X" gets the SystemColors.Control background.
        /// </summary>
        private void ToggleControlOptional(Control control, List<IDataElementViewControlCondition> controlsToMakeOptional)
        {
            var tableLayoutPanel = control as TableLayoutPanel;

            if (tableLayoutPanel != null)
            {
                ToggleControlsOptional(tableLayoutPanel.Controls, controlsToMakeOptional);
                return;
            }

            var panel = control as Panel;

            if (panel != null)
            {
                if (string.IsNullOrEmpty(panel.Tag?.ToString()))
                {
                    ToggleControlsOptional(panel.Controls, controlsToMakeOptional);
                    return;
                }
            }

            if (string.IsNullOrEmpty(control.Tag?.ToString()))
            {
                return;
            }

            // The control Tag is compared by its string form against each condition's Tag by
            // equality, so a Tag whose spelling differs, including by case, does not match.
            if (!controlsToMakeOptional.Select(x => x.Tag).Contains(control.Tag?.ToString()))
            {
                return;
            }

            var color = (SystemColors.Control);

            // Only DevExpress editors are recoloured; a matching control of any other type is
            // silently skipped.
            if (control is BaseEdit edit)
            {
                edit.Properties.Appearance.BackColor = color;
            }
        }
        private void ToggleControlsReadOnly(Control.ControlCollection controls, List<IDataElementViewControlCondition> controlsToMakeReadOnly)
        {
            foreach (Control control in controls)
            {
                ToggleControlReadOnly(control, controlsToMakeReadOnly);
            }
        }
        /// <summary>
        /// Unlike the optional pass, every Panel is searched through whatever its Tag, so a panel
        /// is never disabled itself, but its tagged children can be.
        /// </summary>
        private void ToggleControlReadOnly(Control control, List<IDataElementViewControlCondition> controlsToMakeReadOnly)
        {
            if (control is TableLayoutPanel || control is Panel)
            {
                ToggleControlsReadOnly(control.Controls, controlsToMakeReadOnly);
                return;
            }
            if (string.IsNullOrEmpty(control.Tag?.ToString()))
            {
                return;
            }

            if (!controlsToMakeReadOnly.Select(x => x.Tag).Contains(control.Tag?.ToString()))
            {
                return;
            }

            SetControlReadOnly(control);
        }

        /// <summary>
        /// Read-only is achieved by disabling, which also takes the control out of focus and tab
        /// order. ButtonEdit comes first because it is a BaseEdit, so the more specific case must
        /// precede the general one. Controls of other types are left as they are.
        /// </summary>
        private void SetControlReadOnly(Control control)
        {
            switch (control)
            {
                case ButtonEdit buttonEdit:
                    buttonEdit.Enabled = false;
                    break;
                case BaseEdit edit:
                    edit.Enabled = false;
                    break;
                case SimpleButton button:
                    button.Enabled = false;
                    break;
            }
        }

        /// <summary>
        /// Uses reference comparison with the sender, so only the list that raised the event stays
        /// open. Lists that are already collapsed are asked to collapse as well, relying on
        /// CollapseViewIfExpanded to ignore them.
        /// </summary>
        private void OnExpandingListExpanded(object sender, CYRETIX.Sequoia.Controls.WinForms.ExpandableListControllerView.ControlExpandedEventArgs args)
        {
            if (sender != m_DepartureTransportMeansGridControl)
            {
                m_DepartureTransportMeansGridControl.CollapseViewIfExpanded();
            }

            if (sender != m_PreviousDocumentsGridControl)
            {
                m_PreviousDocumentsGridControl.CollapseViewIfExpanded();
            }
            if (sender != m_SupportingDocumentsGridControl)
            {
                m_SupportingDocumentsGridControl.CollapseViewIfExpanded();
            }
            if (sender != m_TransportDocumentsGridControl)
            {
                m_TransportDocumentsGridControl.CollapseViewIfExpanded();
            }
            if (sender != m_AdditionalInformationGridControl)
            {
                m_AdditionalInformationGridControl.CollapseViewIfExpanded();
            }
            if (sender != m_AdditionalReferencesGridControl)
            {
                m_AdditionalReferencesGridControl.CollapseViewIfExpanded();
            }
            if (sender != m_AdditionalSupplyChainActorsGridControl)
            {
                m_AdditionalSupplyChainActorsGridControl.CollapseViewIfExpanded();
            }
            if (sender != m_ItemPackagesGridControl)
            {
                m_ItemPackagesGridControl.CollapseViewIfExpanded();
            }
            if (sender != m_ItemPreviousDocumentsGridControl)
            {
                m_ItemPreviousDocumentsGridControl.CollapseViewIfExpanded();
            }
            if (sender != m_ItemSupportingDocumentsGridControl)
            {
                m_ItemSupportingDocumentsGridControl.CollapseViewIfExpanded();
            }
            if (sender != m_ItemTransportDocumentsGridControl)
            {
                m_ItemTransportDocumentsGridControl.CollapseViewIfExpanded();
            }
            if (sender != m_ItemAdditionalInformationGridControl)
            {
                m_ItemAdditionalInformationGridControl.CollapseViewIfExpanded();
            }
            if (sender != m_ItemAdditionalReferencesGridControl)
            {
                m_ItemAdditionalReferencesGridControl.CollapseViewIfExpanded();
            }
            if (sender != m_ItemAdditionalSupplyChainActorsGridControl)
            {
                m_ItemAdditionalSupplyChainActorsGridControl.CollapseViewIfExpanded();
            }
            if (sender != m_ItemDangerousGoodsGridControl)
            {
                m_ItemDangerousGoodsGridControl.CollapseViewIfExpanded();
            }
        }

        /// <summary>
        /// Keeps only the first character, for example "A Something" becomes "A". If the assignment
        /// re-enters this handler, a one-character text maps to itself, so the loop ends.
        /// </summary>
        private void OnComboBoxChanged(object sender, System.EventArgs e)
        {
            if (!(sender is ComboBoxEdit combo))
            {
                return;
            }

            if (string.IsNullOrEmpty(combo.Text))
            {
                return;
            }

            combo.Text = combo.Text.Substring(0, 1);
        }

        /// <summary>
        /// Cuts the text one character before the first hyphen, which assumes a space before it:
        /// for "IM - Import", the hyphen is at index 3, so Substring(0, 2) gives "IM". The result
        /// contains no hyphen, so a re-entry returns at once. Text that starts with a hyphen gives
        /// a length of -1 and throws ArgumentOutOfRangeException.
        /// </summary>
        private void OnDeclarationTypeChanged(object sender, System.EventArgs e)
        {
            if (string.IsNullOrEmpty(cboDeclarationType.Text) || !cboDeclarationType.Text.Contains("-"))
            {
                return;
            }

            var sp = cboDeclarationType.Text.IndexOf('-');

            cboDeclarationType.Text = cboDeclarationType.Text.Substring(0, sp - 1);
        }

        /// <summary>
        /// Disposes the designer's component container only on an explicit dispose, then lets the
        /// base class dispose child controls, which include the lists added above.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
