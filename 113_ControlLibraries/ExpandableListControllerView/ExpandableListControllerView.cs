/*
 * A user control that shows a captioned list header with item counters and add/remove buttons, and
 * expands in place to reveal a hosted grid. A caller places it over a placeholder panel with
 * SetRelativePanel, then supplies the grid, commands and count source through SetGridControl,
 * SetCommands and SetCounterBindingSource. After placement, moves and resizes of the placeholder
 * and its parent re-place it. ExpandView and CollapseView change size and location by
 * ExpandedWidth and ExpandedHeight, growing leftward or upward as ExpandLeft and ExpandDown
 * decide, and m_Expanded records which state is showing. Tab tracking steers focus into the
 * expanded list, and TearDown unbinds the buttons and the focus handler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Interface.CdsLists;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
using CYRETIX.Sequoia.Controls.WinForms.Properties;
using DevExpress.XtraEditors;

namespace CYRETIX.Sequoia.Controls.WinForms.ExpandableListControllerView
{
    public partial class ExpandableListControllerView : UserControl, IExpandableListControllerView
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Read at click time by the header button lambdas, so those commands get whatever object
        /// was last set, or null before SetCounterBindingSource.
        /// </summary>
        private ExpandableListControllerViewObject m_ViewObject;

        /// <summary>
        /// Set only at the end of ExpandView or CollapseView; the toggles, the move handler and the
        /// focus handler branch on it.
        /// </summary>
        private bool m_Expanded;
        /// <summary>
        /// Set when Tab reaches ProcessCmdKey and cleared on key up, so it is true only while a Tab
        /// press is being handled.
        /// </summary>
        private bool m_TabInPlay;

        /// <summary>
        /// Placeholder whose location, added to m_ParentLocationContainer's location, gives this
        /// control's location; both are null until SetRelativePanel.
        /// </summary>
        private Panel m_RelativePanel;
        private int m_LocationOffsetX;
        private int m_LocationOffsetY;
        private Control m_Form;
        private Panel m_ParentLocationContainer;

        public int CollapsedHeight { get; set; }
        public int ExpandedHeight { get; set; }
        /// <summary>
        /// Extra width added on expand; null or zero fails the lifted "&gt; 0" test, so the control
        /// does not widen.
        /// </summary>
        public int? ExpandedWidth { get; set; }
        public bool ExpandLeft { get; set; }
        /// <summary>
        /// When false the control grows upward, so its bottom edge stays where the collapsed bottom
        /// edge was.
        /// </summary>
        public bool ExpandDown { get; set; }
        public bool SendToBackOnCollapse { get; set; }

        public ExpandableListControllerView()
        {
            InitializeComponent();

            // ExpandedWidth is still null here, so the grid panel keeps its designer width and
            // gets height zero.
            this.pnlGridHostingPanel.Size = new Size((ExpandedWidth > 0) ? Width:pnlGridHostingPanel.Size.Width, 0);

            // Removing before adding keeps a single subscription.
            this.btnToggleExpansion.LostFocus -= ExpandLostFocus;
            this.btnToggleExpansion.LostFocus += ExpandLostFocus;
        }

        public void TearDown()
        {
            SimpleButtonClickCommandBinder.Unbind(btnAddItem);
            SimpleButtonClickCommandBinder.Unbind(btnRemoveItem);
            this.btnToggleExpansion.LostFocus -= ExpandLostFocus;
        }

        public void AddAdditionalButtonsToHeaderPanel(IList<ExpandableListHeaderPanelArgs> orderedExpandableListHeaderPanelArgs)
        {
            // Each added button steps left by the add button's width plus 3. For example, with
            // btnAddItem at X=200 and 20 wide, buttons land at X=177, 154 and so on, so the list
            // runs right to left.
            int separationAmount = 3 + btnAddItem.Size.Width;
            int buttonStartPositionX = this.btnAddItem.Location.X - separationAmount; // for the first one, go left by 3 padding and the btnAdd size
            int buttonStartPositionY = this.btnAddItem.Location.Y;

            foreach (ExpandableListHeaderPanelArgs panelArg in orderedExpandableListHeaderPanelArgs)
            {
                var newButton = new SimpleButton();
                newButton.Name = panelArg.ButtonName;
                newButton.Image = panelArg.Image;
                newButton.Location = new Point(buttonStartPositionX, buttonStartPositionY);
                newButton.TabStop = false;
                buttonStartPositionX = buttonStartPositionX - separationAmount; //Recalc position for the next button

                // The Top|Right anchor keeps the new buttons beside the add button when the header
                // widens on expand.
                Control customizedNewButton = SetDefaultButtonProperties(newButton);
                BindNewButtonsCommand(newButton, panelArg);
                this.pnlHeaderPanel.Controls.Add(customizedNewButton);
            }
        }

        /// <summary>
        /// Hides, rather than removes, every SimpleButton directly in the header panel except one
        /// named btnHeaderExpand; their click and CanExecuteChanged handlers stay attached.
        /// </summary>
        public void RemoveButtonsFromHeaderPanel()
        {
            foreach (var control in pnlHeaderPanel.Controls)
            {
                SimpleButton deletedButton = control as SimpleButton;
                if (deletedButton != null && deletedButton.Name != "btnHeaderExpand")
                    deletedButton.Visible = false;
            }
        }

        public void ToggleReadOnly(bool readOnly)
        {
            this.btnAddItem.Enabled = !readOnly;
            this.btnRemoveItem.Enabled = !readOnly;
        }

        /// <summary>
        /// Both panels must be non-null. The sum of the two locations puts this control in the
        /// coordinate space of the parent container's own parent: a placeholder at (10,5) inside a
        /// parent at (100,40) gives (110,45).
        /// </summary>
        public void SetRelativePanel(Panel relativeLocationContainer, Panel parentLocationContainer)
        {
            this.m_RelativePanel = relativeLocationContainer;
            this.m_ParentLocationContainer = parentLocationContainer;

            m_ParentLocationContainer.Move += HandleControlMovements;
            m_RelativePanel.Move += HandleControlMovements;
            m_RelativePanel.Resize += HandleControlMovements;
            
            this.Size = m_RelativePanel.Size;
            this.Location = new Point(m_RelativePanel.Location.X + m_ParentLocationContainer.Location.X, m_RelativePanel.Location.Y + m_ParentLocationContainer.Location.Y);

            // The placeholder's height becomes the collapsed height that ExpandView and
            // CollapseView use for their upward offsets.
            CollapsedHeight = m_RelativePanel.Size.Height;
        }

        /// <summary>
        /// Recomputes size and location from the panels rather than adjusting them. For example,
        /// with a 30-high placeholder, ExpandedHeight 200 and ExpandDown false, Y is the
        /// placeholder's Y minus 170, so the bottoms line up.
        /// </summary>
        private void HandleControlMovements(object sender, EventArgs e)
        {
            if (m_Expanded)
            {
                int extraWidth = ExpandedWidth > 0 ? ExpandedWidth.Value : 0;
                if (ExpandDown)
                {
                    this.Size = new Size(m_RelativePanel.Size.Width + extraWidth, ExpandedHeight);
                    this.Location = new Point(m_RelativePanel.Location.X + m_ParentLocationContainer.Location.X, m_RelativePanel.Location.Y + m_ParentLocationContainer.Location.Y);
                }
                else
                {
                    this.Size = new Size(m_RelativePanel.Size.Width + extraWidth, ExpandedHeight);
                    this.Location = new Point(m_RelativePanel.Location.X + m_ParentLocationContainer.Location.X - (ExpandLeft ? extraWidth : 0), m_RelativePanel.Location.Y + m_ParentLocationContainer.Location.Y -ExpandedHeight + CollapsedHeight);
                }
            }
            else
            {
                this.Size = m_RelativePanel.Size;
                this.Location = new Point(m_RelativePanel.Location.X + m_ParentLocationContainer.Location.X, m_RelativePanel.Location.Y + m_ParentLocationContainer.Location.Y);
            }

        }

        /// <summary>
        /// Enabled follows the command only when the command raises CanExecuteChanged; until then
        /// the button keeps its default state.
        /// </summary>
        private void BindNewButtonsCommand(SimpleButton newButton, ExpandableListHeaderPanelArgs panelArg)
        {
            newButton.Click += (o, e) => panelArg.CommandToInvoke.Execute(m_ViewObject);
            panelArg.CommandToInvoke.CanExecuteChanged += (sender, e) => 
                newButton.Enabled = panelArg.CommandToInvoke.CanExecute(m_ViewObject);
        }

        private Control SetDefaultButtonProperties(SimpleButton newButton)
        {
            newButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            newButton.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            newButton.Size = new Size(20, 20);
            newButton.Margin = new Padding(3);
            newButton.BackgroundImageLayout = ImageLayout.Tile;
            newButton.Appearance.BackColor = Color.Transparent;
            newButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;

            return newButton;
        }

        /// <summary>
        /// Unlike the button's click handler, this does not return focus to the toggle button after
        /// collapsing.
        /// </summary>
        public void ToggleExpandingList()
        {
            if (m_Expanded)
            {
                CollapseView();
            }
            else
            {
                ExpandView();
            }
        }

        /// <summary>
        /// The cast throws if the argument is not a Control. The grid stays hidden until ExpandView
        /// shows its panel.
        /// </summary>
        public void SetGridControl(object gridView)
        {
            Control controlToAdd = (Control) gridView;
            pnlGridHostingPanel.Controls.Add(controlToAdd);
            controlToAdd.Dock = DockStyle.Fill;
            pnlGridHostingPanel.Visible = false;
        }

        public event ControlExpandedEventArgs ControlExpanded;

        /// <summary>
        /// Both labels get the caption: lblCaption shows while collapsed and is hidden on expand.
        /// AllowHtmlString lets the caption carry markup.
        /// </summary>
        public void SetCaption(string caption)
        {
            lblCaption.AllowHtmlString = true;
            lblCaption.Text = caption;
            lblInnerCaption.AllowHtmlString = true;
            lblInnerCaption.Text = caption;
        }

        public void SetCommands(IAddRemoveItem addRemoveItemCommands)
        {
            SimpleButtonClickCommandBinder.Bind(addRemoveItemCommands.AddItemCommand, btnAddItem);
            SimpleButtonClickCommandBinder.Bind(addRemoveItemCommands.RemoveItemCommand, btnRemoveItem);
        }

        /// <summary>
        /// Removing before adding means a repeated call with the same object does not double the
        /// handler.
        /// </summary>
        public void SetCounterBindingSource(ExpandableListControllerViewObject viewObject)
        {
            m_ViewObject = viewObject;
            txtItemCounterFooter.EditValue = m_ViewObject.ListCount;
            txtItemCounterHeader.EditValue = m_ViewObject.ListCount;

            viewObject.PropertyChanged -= OnPropertyChanged;
            viewObject.PropertyChanged += OnPropertyChanged;
        }

        private void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(ExpandableListControllerViewObject.ListCount))
            {
                txtItemCounterFooter.EditValue = m_ViewObject?.ListCount;
                txtItemCounterHeader.EditValue = m_ViewObject?.ListCount;
            }
        }

        public void CollapseViewIfExpanded()
        {
            if (!m_Expanded)
                return;
            CollapseView();
        }

        public void SetCaptionColour(Color colour)
        {
            lblCaption.Appearance.ForeColor = colour;
            lblInnerCaption.Appearance.ForeColor = colour;
        }

        /// <summary>
        /// Reverses ExpandView and assumes the control is expanded; otherwise the width would
        /// shrink a second time, which CollapseViewIfExpanded avoids. With ExpandedWidth 100 and
        /// ExpandLeft set, width drops by 100 and X moves right by 100; without ExpandDown, Y moves
        /// down by ExpandedHeight minus CollapsedHeight.
        /// </summary>
        private void CollapseView()
        {
            SuspendLayout();
            pnlGridHostingPanel.Visible = false;
            btnToggleExpansion.Image = global::CYRETIX.Sequoia.Controls.WinForms.Properties.Resources.Expand;
            int startX = Location.X;
            if (ExpandedWidth > 0)
            {
                Width = Width - ExpandedWidth.Value;
                startX = ExpandLeft ? Location.X + ExpandedWidth.Value : Location.X;
            }

            Height = CollapsedHeight;

            if (!ExpandDown)
            {
                Location = new Point(startX, Location.Y + ExpandedHeight - CollapsedHeight);
            }

            this.pnlGridHostingPanel.Size = new Size((ExpandedWidth > 0) ? Width : pnlGridHostingPanel.Size.Width, 0);

            // Removing the tab stops keeps Tab from landing on hidden controls.
            this.pnlGridHostingPanel.TabStop = false;
            this.btnAddItem.TabStop = false;

            this.lblCaption.Visible = true;
            this.txtItemCounterFooter.Visible = true;

            if (SendToBackOnCollapse)
                this.SendToBack();
            ResumeLayout();
            // The flag is cleared after layout resumes, so the move handler runs with the
            // collapsed geometry from then on.
            m_Expanded = false;
        }

        private void ToggleExpansion(object sender, System.EventArgs e)
        {
            if (m_Expanded)
            {
                CollapseView();
                // The grid and add button just lost their tab stops, so focus returns to the
                // toggle button.
                this.btnToggleExpansion.Focus();
            }
            else
            {
                ExpandView();
            }
        }

        private void ExpandView()
        {
            // Listeners are notified before any size change. The argument is a do-nothing delegate
            // of the handler's own type.
            if (ControlExpanded != null)
                ControlExpanded(this, new ControlExpandedEventArgs((a, b) => { }));

            pnlGridHostingPanel.Visible = true;
            btnToggleExpansion.Image = global::CYRETIX.Sequoia.Controls.WinForms.Properties.Resources.Collapse;
            SuspendLayout();
            // Brings the control in front of its siblings, so the grown area overlaps them rather
            // than being hidden.
            BringToFront();
            int startX = Location.X;
            if (ExpandedWidth > 0)
            {
                Width = Width + ExpandedWidth.Value;
                startX = ExpandLeft ? Location.X - ExpandedWidth.Value : Location.X;
            }

            // Location is computed from the collapsed top before Height changes, mirroring
            // CollapseView.
            if (!ExpandDown)
            {
                Location = new Point(startX, Location.Y - ExpandedHeight + CollapsedHeight);
            }

            Height = ExpandedHeight;

            // The grid fills the height between header and footer plus 3: with Height 200 and
            // 25-high panels, that is 153.
            this.pnlGridHostingPanel.Size = new Size((ExpandedWidth > 0) ? Width : pnlGridHostingPanel.Size.Width, Height - pnlFooterPanel.Height - pnlHeaderPanel.Height + 3);

            this.pnlGridHostingPanel.TabStop = true;
            this.btnAddItem.TabStop = true;
            this.btnAddItem.Focus();

            this.lblCaption.Visible = false;
            this.txtItemCounterFooter.Visible = false;

            ResumeLayout();
            m_Expanded = true;
        }


        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {
            if (keyData == System.Windows.Forms.Keys.Tab)
            {
                Logger.Info(x => x.Message("Tab pressed"));
                m_TabInPlay = true;
            }

            // Tab is only recorded here, and base processing still moves focus.
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void OnKeyUp(object sender, KeyEventArgs e)
        {
            Logger.Debug(x => x.Message("Tab not in play"));
            m_TabInPlay = false;
        }

        /// <summary>
        /// While expanded, tabbing off the toggle button sends focus to the add button, so Tab
        /// enters the list instead of leaving the control.
        /// </summary>
        private void ExpandLostFocus(object sender, EventArgs e)
        {
            if (m_Expanded && m_TabInPlay)
            {
                btnAddItem.Focus();
            }
        }

        /// <summary>
        /// Maps the interface call onto ContainerControl.Validate, which validates the control that
        /// last had focus and returns false if its validation was cancelled.
        /// </summary>
        bool IExpandableListControllerView.Validate()
        {
            return this.Validate();
        }
    }
}
