/*
 * Wraps a GridViewControl<TEntity> in a user control that has a DevExpress toolbar above it and a
 * status bar below it, and passes most grid members straight through to that grid. The expand
 * button takes the grid out of this control and shows it in a modal window owned by the parent
 * form. A placeholder label stands in for it until that window closes and the grid is put back.
 * Toolbar entries are built at runtime: named sub-menus, command buttons that act on the current
 * item of the BindingSource data source, and bold labels. Export picks a grid export method from
 * the file extension.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Infrastructure.Constants;
using CYRETIX.Sequoia.Client.Infrastructure.Properties;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using BarDockStyle = DevExpress.XtraBars.BarDockStyle;
using BindingSource = System.Windows.Forms.BindingSource;
namespace CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder
{
    public partial class StatusToolbarGridView<TEntity> : UserControl, IStatusToolbarGridView<TEntity> where TEntity : class
    {
        #region Variables
        /// <summary>
        /// Set once in the constructor and moved between this control and the popup window. Dispose
        /// sets it to null, so any forwarding member called after disposal throws.
        /// </summary>
        private GridViewControl<TEntity> m_GridView;
        private Dictionary<string, Func<object, bool>> m_DynamicCellLockDelegates = new Dictionary<string, Func<object, bool>>();
        public Dictionary<string, Func<object, bool>> DynamicCellLockDelegates
        {
            get { return m_DynamicCellLockDelegates; }
            set { m_DynamicCellLockDelegates = value; }
        }
        /// <summary>
        ///  Indicates if the cells of the grid are enabled (eg Modify or read only)
        /// </summary>
        public bool Enabled
        {
            get { return m_GridView.Enabled; }
            set
            {
                // Covers every item in barManager.Items, including items added at runtime. Only
                // the designer's expand button, matched by its Name, is left alone, so the grid
                // can still be opened in its own window while editing is disabled.
                m_GridView.Enabled = value;
                foreach (BarItem item in barManager.Items)
                {
                    if (item.Name != "bbtnExpand") item.Enabled = value;
                }
            }
        }
        public ISequoiaEntityGridPresenter<TEntity> Presenter
        {
            get { return m_GridView.Presenter; }
            set { m_GridView.Presenter = value; }
        }
        public List<TEntity> SelectedRows
        {
            get { return m_GridView.SelectedRows; }
        }
        /// <summary>
        /// Returns a list of selected child rows (if any)
        /// NOTE this returns a list of "object" where the object must be cast to the child row type. 
        /// This is retarded but there is not much we can do about it because the child row type is unknown to the view.
        /// </summary>
        public List<object> SelectedChildRows
        {
            get { return m_GridView.SelectedChildRows; }
        }
        public object DataSource
        {
            get { return m_GridView.DataSource; }
            set { m_GridView.DataSource = value; }
        }
        /// <summary>
        /// Returns True if Update(); has been called but a EndUpdate() has not been called.
        /// </summary>
        public bool IsBusy
        {
            get { return m_GridView.IsBusy; }
            set { m_GridView.IsBusy = value; }
        }
        /// <summary>
        /// Consumer can directly manipulate the columns for any advanced needs
        /// </summary>
        public GridColumnCollection Columns
        {
            get { return m_GridView.Columns; }
        }
        #endregion

        #region Initialisation
        public StatusToolbarGridView(GridViewControl<TEntity> gridView)
        {
            // Must run first, because AttachViewToForm uses labelControl1 and the Controls
            // collection that it creates.
            InitializeComponent();
            m_GridView = gridView;
            AttachViewToForm();
        }
        private void AttachViewToForm()
        {
            // Hides the "open in another Window" label and docks the grid to fill the space left
            // between the toolbar and status bar dock controls.
            SuspendLayout();
            labelControl1.Visible = false;
            Controls.Add(m_GridView);
            m_GridView.Dock = DockStyle.Fill;
            ResumeLayout();
        }
        private void DetachViewFromForm()
        {
            // Reverses AttachViewToForm: the grid leaves this control and the placeholder label
            // becomes visible in its place.
            SuspendLayout();
            Controls.Remove(m_GridView);
            labelControl1.Visible = true;
            ResumeLayout();
        }
        /// <summary>
        /// Used by Presenter to build the grid first time round
        /// </summary>
        /// <param name="gridBuilder"></param>
        public void BuildGrid(ISequoiaEntityGridBuilder gridBuilder)
        {
            m_GridView.BuildGrid(gridBuilder);
        }
        #endregion

        #region Column Methods
        public void SetColumnReadOnly(string columnFieldName, bool readOnly)
        {
            m_GridView.SetColumnReadOnly(columnFieldName, readOnly);
        }
        public void ExpandRow(int dataSourceIndex)
        {
            m_GridView.ExpandRow(dataSourceIndex);
        }

        public void CollapseRow(int dataSourceIndex)
        {
            m_GridView.CollapseRow(dataSourceIndex);
        }

        public void Validate()
        {
            m_GridView.Validate();
        }
        private void OnButtonItem1ItemClick(object sender, ItemClickEventArgs e)
        {
            PopupGridInWindow();
        }
        private void PopupGridInWindow()
        {
            // The grid is detached before the new form adds it through its Controls initializer,
            // so the label shows here while the grid is away.
            DetachViewFromForm();
            var frm = new Form()
                          {
                              Owner = ParentForm, 
                              MinimizeBox = false,
                              MaximizeBox = false,
                              FormBorderStyle = FormBorderStyle.SizableToolWindow,
                              Controls = { m_GridView }
                          };
            // ShowDialog blocks until the user closes the window, so the reattach below runs only
            // after that.
            frm.ShowDialog();
            // Takes the grid back out of the closed form so it can be docked inside this control
            // again.
            frm.Controls.Remove(m_GridView);
            AttachViewToForm();
        }
        #endregion

        #region Toolbar methods
        public void AddToolbarItem(string caption, Image image, string itemUri, float order)
        {
            // The sub-menu's Name is set to itemUri. The parentUri overload below finds it by that
            // name through barManager.Items, so a sub-menu must be added before any button meant
            // to go under it.
            var barItem = new BarSubItem(barManager, caption)
                               {
                                   Name = itemUri,
                                   Glyph = image,
                                   PaintStyle = BarItemPaintStyle.CaptionGlyph
                               };
            barToolbar.AddItem(barItem);
        }

        public void AddToolbarItem(string caption, Image image, float order, ICommand command, string parentUri)
        {
            var button = new BarButtonItem(barManager, caption)
            {
                Glyph = image,
                PaintStyle = BarItemPaintStyle.CaptionGlyph
            };
            // The click passes the command a one-item list holding BindingSource.Current.
            // DataSource must be a BindingSource or the cast throws, and Current can be null when
            // the source is empty.
            button.ItemClick += (o, e) => command.Execute(new List<object> { ((BindingSource)DataSource).Current });
            // Enabled is worked out again from CanExecute(null) each time the command raises
            // CanExecuteChanged. Until the first raise, the button stays enabled as it was
            // created.
            command.CanExecuteChanged += (sender, e) => { button.Enabled = command.CanExecute(null); };
            // If no item has the name parentUri, or that item is not a BarSubItem, the method
            // returns before the button is placed on any bar.
            var barItem = barManager.Items[parentUri] as BarSubItem;
            if (barItem == null)
                return;
            barItem.AddItem(button);
        }
        public void AddToolbarItem(string caption, Image image, float order, ICommand command)
        {
            var button = new BarButtonItem(barManager, caption)
                             {
                                 Glyph = image,
                                 PaintStyle = BarItemPaintStyle.CaptionGlyph,
                             };
            // Same click and enablement wiring as the overload above, but the button goes straight
            // onto the top toolbar.
            button.ItemClick += (o, e) => command.Execute(new List<object> { ((BindingSource)DataSource).Current });
            command.CanExecuteChanged += (sender, e) => { button.Enabled = command.CanExecute(null); };
            barToolbar.AddItem(button);
        }
        public void AddToolbarItem(string caption, Image image, float order)
        {
            var label = new BarStaticItem
                            {
                                Caption = caption, 
                                Border = BorderStyles.Default                                
                            };
            // A bold copy is made from the label's default font family and size, so only the
            // weight changes. The colour comes from GridConstants.
            var font = label.Font;
            Font fnt = new Font(font.FontFamily, font.Size, FontStyle.Bold);
            label.Appearance.Font = fnt;
            label.Appearance.ForeColor = GridConstants.DefaultGridLabelColor;
            barToolbar.AddItem(label);
        }
        #endregion
        public void BeginDataUpdate()
        {
            m_GridView.BeginDataUpdate();
        }
        public void EndDataUpdate()
        {
            m_GridView.EndDataUpdate();
        }
        public void MoveFirst()
        {
            m_GridView.MoveFirst();
        }
        public void MakeFirstColumnVisible()
        {
            m_GridView.MakeFirstColumnVisible();
        }
        public void SetFocusFirstColumn(int dataRowIndex)
        {
            m_GridView.SetFocusFirstColumn(dataRowIndex);
        }
        public void SetFocusFirstColumnChildRow(int parentRowIndex, int childRowIndex)
        {
            m_GridView.SetFocusFirstColumnChildRow(parentRowIndex,childRowIndex);
        }
        public void RemoveSortIndex()
        {
            m_GridView.RemoveSortIndex();
        }

        #region Dispose
        protected override void Dispose(bool disposing)
        {
            // barManager was created with the components container, so disposing components
            // disposes it too. The grid and toolbar are then disposed one by one and set to null
            // so a repeat call skips them.
            if (disposing && components != null)
            {
                components.Dispose();

                if (m_GridView != null)
                {
                    m_GridView.Dispose();
                    m_GridView = null;
                }

                if (barToolbar != null)
                {
                    barToolbar.Dispose();
                    barToolbar = null;
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        /// <summary>
        /// Items go on the bar that the designer docks at the bottom and registers as
        /// barManager.StatusBar.
        /// </summary>
        public void AddStatusBarItem(BarItem barItem)
        {
            statusBar.AddItem(barItem);
        }

        public int GetWidthOfStatusBar()
        {
            // The bar's current pixel width. Callers can compare it with GetUsedStatusBarWidth to
            // see how much room is left.
            return statusBar.Size.Width;
        }

        public int GetUsedStatusBarWidth()
        {
            var totalItemWidth = 0;
            // Adds up the width of every link on the status bar. For example, links 120 and 80
            // wide return 200; on a bar 391 wide that leaves 191 pixels free.
            foreach (BarItemLink barItemLink in statusBar.ItemLinks)
            {
                totalItemWidth += barItemLink.Width;
            }
            return totalItemWidth;
        }

        #region Export
        public void PerformExport(string fileExtension, string fileName)
        {
            // Matching ignores case but expects no leading dot: "pdf" exports, while ".pdf" or any
            // unlisted extension matches no case and nothing is written. A null extension throws
            // on ToUpper.
            switch (fileExtension.ToUpper())
            {
                case "HTML":
                    m_GridView.ExportToHtml(fileName);
                    break;
                case "PDF":
                    m_GridView.ExportToPdf(fileName);
                    break;
                case "RTF":
                    m_GridView.ExportToRtf(fileName);
                    break;
                case "TXT":
                    m_GridView.ExportToText(fileName);
                    break;
                case "XLS":
                    // TextExportMode.Value writes the cells' underlying values to the spreadsheet
                    // rather than their formatted display text.
                    m_GridView.ExportToXls(fileName, new DevExpress.XtraPrinting.XlsExportOptions(DevExpress.XtraPrinting.TextExportMode.Value));
                    break;
            }
        }
        #endregion

    }
}
