/*
 * Hosts a wrapped grid control above a status bar and forwards the grid interface's members to
 * that grid, so callers act on it wherever it is currently parented. The Expand button moves the
 * grid into a modal popup window for more editing room. While the popup is open, an information
 * label takes the grid's place. When the popup closes, the grid is moved back into this control.
 * The status bar also takes extra items and reports its widths, and exports are dispatched to the
 * grid by file extension.
 */
namespace CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using DevExpress.XtraBars;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraPrinting;

    /// <summary>
    /// Custom grid view for a status bar button item named bbtnExpand.<br/>
    /// When pressed (ItemClick event) it will create a popup form and pop up in to allow more room for editing of the grid cells.
    /// </summary>
    public partial class StatusBarGridView<TEntity> : UserControl, IStatusBarGridView<TEntity> where TEntity : class
    {
        /// <summary>
        /// The one grid instance moves between this control and the popup form; it is disposed and
        /// nulled in Dispose.
        /// </summary>
        private GridViewControl<TEntity> m_GridView;

        public Dictionary<string, Func<object, bool>> DynamicCellLockDelegates
        {
            get { return m_DynamicCellLockDelegates; }
            set { m_DynamicCellLockDelegates = value; }
        }

        /// <summary>
        /// The getter reads the grid's state, not this control's own Enabled.
        /// </summary>
        public bool Enabled
        {
            get { return m_GridView.Enabled; }
            // Every bar manager item except the Expand button, matched by Name, follows the new
            // value, so the grid can still be popped out while disabled.
            set { m_GridView.Enabled = value;
                foreach (BarItem barItem in barManager.Items)
                {
                    if(barItem.Name==bbtnExpand.Name)
                        continue;
                    barItem.Enabled = value;
                }
              
            }
        }

        private Dictionary<string, Func<object, bool>> m_DynamicCellLockDelegates = new Dictionary<string, Func<object, bool>>();

        public StatusBarGridView(GridViewControl<TEntity> gridView)
        {
            InitializeComponent();
            this.m_GridView = gridView;
          
            AttachViewToForm();
        }

        /// <summary>
        /// Runs once from the constructor and again after each popup closes; docking with Fill
        /// makes the grid take the area left over by the bar dock controls.
        /// </summary>
        void AttachViewToForm()
        {
            SuspendLayout();
            //hide the information label
            labelControl1.Visible = false;
            //position the grid view inside this form
            this.Controls.Add(m_GridView);
            m_GridView.Dock = DockStyle.Fill;
            ResumeLayout();
        }

        /// <summary>
        /// Must run before the grid is added to the popup, leaving this control showing only the
        /// label that says the table is in another window.
        /// </summary>
        void DetachViewFromForm()
        {
            SuspendLayout();
            //detach the grid view from the form
            this.Controls.Remove(m_GridView);
            //show the information label
            labelControl1.Visible = true;
            ResumeLayout();
        }

        /// <summary>
        /// These pass-through members act on m_GridView directly, so they keep working while the
        /// grid is shown in the popup.
        /// </summary>
        public ISequoiaEntityGridPresenter<TEntity> Presenter {
            get { return m_GridView.Presenter; }
            set { m_GridView.Presenter = value; }
        }

        public List<TEntity> SelectedRows {
            get { return m_GridView.SelectedRows; }
        }

        public List<object> SelectedChildRows {
            get { return m_GridView.SelectedChildRows; }
        }

        public object DataSource {
            get { return m_GridView.DataSource; }
            set { m_GridView.DataSource = value; }
        }

        public bool IsBusy {
            get { return m_GridView.IsBusy; }
            set { m_GridView.IsBusy = value; }
        }

        public void BuildGrid(ISequoiaEntityGridBuilder gridBuilder) {
            m_GridView.BuildGrid(gridBuilder);
        }

        public void SetColumnReadOnly(string columnFieldName, bool readOnly) {
            m_GridView.SetColumnReadOnly(columnFieldName, readOnly);
        }

        public void ExpandRow(int dataSourceIndex) {
            m_GridView.ExpandRow(dataSourceIndex);
        }

        public void CollapseRow(int dataSourceIndex) {
            m_GridView.CollapseRow(dataSourceIndex);
        }

        public void Validate() {
            m_GridView.Validate();
        }

        public GridColumnCollection Columns { get { return m_GridView.Columns; } }

        /// <summary>
        /// Pop the grid out into a window for editing easier
        /// </summary>
        private void OnButtonItem1ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            PopupGridInWindow();
        }

        /// <summary>
        /// The order matters: detach, build the popup with the grid as its only child, block in
        /// ShowDialog until the user closes it, then take the grid out and put it back here. Owner
        /// is ParentForm, which is null if this control is not yet on a form.
        /// </summary>
        private void PopupGridInWindow()
        {
            DetachViewFromForm();

            //create a form to show the grid in
            Form popupForm = new Form {Owner = ParentForm,MinimizeBox = false,MaximizeBox = false, FormBorderStyle = FormBorderStyle.SizableToolWindow,Controls = {m_GridView}};
            //wait until dialog finishes
            popupForm.ShowDialog();

            //detach when complete
            popupForm.Controls.Remove(m_GridView);
            // Docking and the label state are restored here, because the popup only held the grid
            // while it was open.
            AttachViewToForm();
        }

        /// <summary>
        /// Wraps all grid operations.
        /// </summary>
        public void BeginDataUpdate()
        {
            m_GridView.BeginDataUpdate();
        }

        /// <summary>
        /// Wraps all grid operations.
        /// </summary>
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
            m_GridView.SetFocusFirstColumnChildRow(parentRowIndex, childRowIndex);
        }

        public void RemoveSortIndex()
        {
            m_GridView.RemoveSortIndex();
        }

        #region IDisposable Members

        /// <summary>
        /// The grid and status bar are disposed only when disposing is true and components exists;
        /// nulling them makes a second call skip both.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
                
                if (m_GridView!=null)
                {
                    m_GridView.Dispose();
                    m_GridView = null;
                }
                if (statusBar != null)
                {
                    statusBar.Dispose();
                    statusBar = null;
                }
            }
            base.Dispose(disposing);
        }

        #endregion

        #region IStatusBarGridView Members

        public void AddBarItem(BarItem barItem)
        {
            statusBar.AddItem(barItem);
        }

        public int GetWidthOfStatusBar()
        {
            return statusBar.Size.Width;
        }

        /// <summary>
        /// Adds the width of every item link, for example links of 80 and 120 give 200, or 0 when
        /// there are none; compare it with GetWidthOfStatusBar to find the free space.
        /// </summary>
        public int GetUsedStatusBarWidth()
        {
            int width = 0;
            foreach (BarItemLink itemLink in statusBar.ItemLinks)
            {
                width = width + itemLink.Width;
            }

            return width;
        }

        /// <summary>
        /// The extension is matched upper-cased and without a dot, so "pdf" exports a PDF, while
        /// ".pdf" or any other text writes nothing. A null extension throws on ToUpper.
        /// </summary>
        public void PerformExport(string fileExtension, string fileName)
        {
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
                    // TextExportMode.Value writes cell values instead of their display text.
                    m_GridView.ExportToXls(fileName, new XlsExportOptions(TextExportMode.Value));
                    break;
            }
        }
        #endregion
    }
}
