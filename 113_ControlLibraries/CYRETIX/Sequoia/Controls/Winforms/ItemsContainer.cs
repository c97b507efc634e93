/*
 * Stacks child controls vertically in a scrollable white panel, ordered by TabIndex with a 10
 * pixel gap between them. SetItem either replaces a control whose Name matches the new one or
 * inserts the new one before the first control with a higher TabIndex, then re-tops every control
 * below it. RemoveControlFromList takes a control out and closes the gap. Two parallel lists, one
 * of names and one of controls, record the insertion order, and both replacement and removal look
 * a control up by its name in the names list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Drawing;

namespace CYRETIX.Sequoia.Controls.Winforms
{
    public class ItemsContainer : XtraScrollableControl
    {
        private IContainer components;
        public sealed override System.Drawing.Color BackColor { get { return base.BackColor; } set { base.BackColor = value; } }

        public ItemsContainer()
        {
            // Double buffering with all painting in WM_PAINT reduces flicker while many children
            // are moved at once.
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            InitializeComponent();
            BackColor = Color.White;
        }

        public ItemsContainer(IContainer container)
            : this()
        {
            container.Add(this);
        }

        /// <summary>
        /// Kept in step with m_TaskControls: the same index in each list refers to the same
        /// control.
        /// </summary>
        private readonly List<string> m_TaskNames = new List<string>();
        private readonly List<Control> m_TaskControls = new List<Control>();
        /// <summary>
        /// Walks the existing controls in TabIndex order and reassigns each Top from a running
        /// total. For example, with controls of height 30 (tab 1) and 40 (tab 3) and a new control
        /// of height 20 (tab 2), tab 1 gets top 0, the new control gets top 40 and tab 3 gets top
        /// 70.
        /// </summary>
        public void SetItem(Control newControl)
        {
            var topPosition = 0;
            var control_replaced = false;
            var moved_control_into_view = false;
            var inserted_control = false;
            var insertIndex = m_TaskControls.Count;

            // OrderBy buffers the whole sequence before yielding, so adding or removing controls
            // inside the loop does not disturb the enumeration.
            foreach (var c in Controls.Cast<Control>().OrderBy(c => c.TabIndex))
            {
                if (!moved_control_into_view)
                {
                    // Scrolling to the first control before any Top is assigned keeps the scroll
                    // offset in a known state while positions are being recomputed.
                    base.ScrollControlIntoView(c);
                    moved_control_into_view = true;
                }

                if (newControl.TabIndex < c.TabIndex && !inserted_control && !control_replaced)
                {
                    AddControl(newControl, topPosition);
                    topPosition += newControl.Height + 10;
                    inserted_control = true;
                    var followingIndex = m_TaskControls.IndexOf(c);
                    // If the following control is not in the list, the new control goes at the end
                    // of the list.
                    insertIndex = followingIndex < 0 ? m_TaskControls.Count : followingIndex;
                }
                if (c.Name.Equals(newControl.Name, StringComparison.InvariantCultureIgnoreCase))
                {
                    ReplaceExistingControl(c, newControl);
                    
                    control_replaced = true;
                    newControl.Top = topPosition;
                    topPosition += newControl.Height + 10;
                    base.ScrollControlIntoView(newControl);
                    // A replaced control already has its place in the lists, so the method returns
                    // after the loop without inserting anything.
                    continue;
                }

                c.Top = topPosition;
                topPosition += c.Height + 10;

            }

            if (control_replaced)
            {
                return;
            }

            // When no existing control had a higher TabIndex, the new control goes below all of
            // them.
            if (!inserted_control)
            {
                AddControl(newControl, topPosition);
            }

            m_TaskNames.Insert(insertIndex, newControl.Name);
            m_TaskControls.Insert(insertIndex, newControl);
        }

        private void AddControl(Control newControl, int nextControlTop)
        {
            newControl.Top = nextControlTop;
            Controls.Add(newControl);
            // The control is sized to the container's width, and the anchors keep it stretched
            // when the container is resized.
            newControl.Width = Width;
            newControl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        }

        private void ReplaceExistingControl(Control oldControl, Control newControl)
        {
            if (oldControl == null)
            {
                return;
            }

            // Layout is suspended so the removal and the addition show up as a single update.
            SuspendLayout();
            // The replacement takes over the old control's TabIndex and Top, so the ordering and
            // the stacking stay unchanged.
            newControl.TabIndex = oldControl.TabIndex;
            var oldTop = oldControl.Top;
            Controls.Remove(oldControl);
            AddControl(newControl, oldTop);
            var controlIndex = m_TaskNames.IndexOf(oldControl.Name);
            // If the control exists, replace it at the same position in the list
            m_TaskControls[controlIndex] = newControl;
            ResumeLayout();
        }

        public void RemoveControlFromList(Control controlToRemove)
        {
            var currentTop = controlToRemove.Top;
            // The index is read before removal, so the loop below starts at the control that moved
            // into the gap. For example, removing a control at top 40 moves the next one to top
            // 40.
            var controlIndex = m_TaskNames.IndexOf(controlToRemove.Name);
            Controls.Remove(controlToRemove);
            m_TaskNames.Remove(controlToRemove.Name);
            m_TaskControls.Remove(controlToRemove);

            //Shift maining controls up to fill gap
            for (var x = controlIndex; x < m_TaskControls.Count; x++)
            {
                m_TaskControls[x].Top = currentTop;
                currentTop = currentTop + m_TaskControls[x].Height + 10;
            }
            
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
        }
    }
}
