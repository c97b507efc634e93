/*
 * A WinForms user control that places a GridViewControl under a toolbar run by a DevExpress bar
 * manager. The constructor docks the given grid, and the IGridView members pass straight through
 * to it. The toolbar methods add drop-down sub items, command buttons and bold caption labels.
 * Command buttons send the current row to their ICommand and follow its CanExecute for their
 * enabled state. The Expand button moves the grid into a modal tool window, shows a placeholder
 * label while it is away, and docks the grid back once the window closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;

namespace CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder
{
    public class ToolbarGridView<TEntity> : UserControl, IToolbarGridView<TEntity>, IGridView<TEntity>, IDisposable where TEntity : class
    {
        #region Private fields 

        private GridViewControl<TEntity> m_GridView;

        private Dictionary<string, Func<object, bool>> m_DynamicCellLockDelegates = new Dictionary<string, Func<object, bool>>();

        #endregion

        #region Public properties

        public Dictionary<string, Func<object, bool>> DynamicCellLockDelegates { get => m_DynamicCellLockDelegates;
	        set => m_DynamicCellLockDelegates = value;
        }

        /// <summary>
        /// This property hides the inherited Control.Enabled, so the control itself is never
        /// disabled. It sets the wrapped grid and every bar item in the manager to the given value.
        /// </summary>
        public bool Enabled
        {
            get => m_GridView.Enabled;
            set
            {
                m_GridView.Enabled = value;
                foreach (BarItem barItem in barManager.Items)
                {
                    // The Expand button is skipped, so the table can still be popped out whatever
                    // value is set.
                    if (barItem.Name != "bbtnExpand")
                        barItem.Enabled = value;
                }
            }
        }
        #endregion

        #region Constructor

        public ToolbarGridView(GridViewControl<TEntity> gridView)
        {
            // InitializeComponent must run first, because AttachViewToForm uses labelControl1,
            // which it creates.
            InitializeComponent();
            m_GridView = gridView;
            AttachViewToForm();
        }

        #endregion

        #region Private methods
        
        ///<summary>
        /// Hides the placeholder label and docks the contained view in the control.
        /// </summary>
        private void AttachViewToForm()
        {
            // Suspending layout makes the label hide and the docking change take effect in a
            // single layout pass.
            SuspendLayout();
            labelControl1.Visible = false;
            Controls.Add(m_GridView);
            m_GridView.Dock = DockStyle.Fill;
            ResumeLayout();
        }

        private void DetachViewFromForm()
        {
            SuspendLayout();
            // The grid leaves this control's Controls and the placeholder text takes its place
            // until AttachViewToForm runs again.
            Controls.Remove(m_GridView);
            labelControl1.Visible = true;
            ResumeLayout();
        }

        #endregion

        #region Implementation of IGridView

        public ISequoiaEntityGridPresenter<TEntity> Presenter
        {
            get { return m_GridView.Presenter; }
            set { m_GridView.Presenter = value; }
        }

        /// <summary>
        /// Returns a list of the entities associated with the currectly selected rows in the grid.
        /// </summary>
        public List<TEntity> SelectedRows
        {
            get { return m_GridView.SelectedRows; }
        }

        public List<object> SelectedChildRows
        {
            get { return m_GridView.SelectedChildRows; }
        }

        /// <summary>
        /// Returns the datasource currently attached to the grid. 
        /// </summary>
        public object DataSource
        {
            get { return m_GridView.DataSource; }
            set { m_GridView.DataSource = value; }
        }

        public bool IsBusy
        {
            get { return m_GridView.IsBusy; }
            set { m_GridView.IsBusy = value; }
        }

        public GridColumnCollection Columns
        {
            get { return m_GridView.Columns; }
        }
        
       
        /// <summary>
        /// Builds the grid using the given builder.
        /// </summary>
        /// <param name="gridBuilder"></param>
        public void BuildGrid(ISequoiaEntityGridBuilder gridBuilder)
        {
            m_GridView.BuildGrid(gridBuilder);
        }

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

        #endregion

        private void OnButtonItem1ItemClick(object sender, ItemClickEventArgs e)
        {
            PopupGridInWindow();
        }

        /// <summary>
        /// The grid is moved into a new tool window owned by the parent form. ShowDialog blocks
        /// until the user closes that window. The grid is then taken out of it and docked back
        /// here, so it is never left as a child of the closed window.
        /// </summary>
        private void PopupGridInWindow()
        {
            DetachViewFromForm();
            var form = new Form
                           {
                               Owner = ParentForm,
                               MinimizeBox = false,
                               MaximizeBox = false,
                               FormBorderStyle = FormBorderStyle.SizableToolWindow,
                               Controls = { m_GridView }
                           };

            form.ShowDialog();
            form.Controls.Remove(m_GridView);
            AttachViewToForm();
        }


        /// <summary>
        /// The sub item is named by itemUri, so a later AddToolbarItem overload can find it through
        /// barManager.Items[parentUri] and add buttons under it.
        /// </summary>
        public void AddToolbarItem(string caption, Image image, string itemUri, float order)
        {
            var barSubItem = new BarSubItem(barManager, caption)
                                 {
                                     Name = itemUri,
                                     Glyph = image,
                                     PaintStyle = BarItemPaintStyle.CaptionGlyph
                                 };
            barToolbar.AddItem(barSubItem);
        }

        /// <summary>
        /// The click handler passes a one-element list holding GetCurrentItem(), which may be null.
        /// The button's Enabled state is only updated when CanExecuteChanged fires, using
        /// CanExecute(null).
        /// </summary>
        public void AddToolbarItem(string caption, Image image, float order, ICommand command, string parentUri)
        {
            var button = new BarButtonItem(barManager, caption)
                             {
                                 Glyph = image,
                                 PaintStyle = BarItemPaintStyle.CaptionGlyph
                             };

            button.ItemClick += (o, e) =>
                                    {
                                        command.Execute(new List<object> { GetCurrentItem() });
                                    };


            command.CanExecuteChanged +=
                (sender, e) => { button.Enabled = command.CanExecute(null); };

            // The lookup is by item Name, so the sub item with that uri must already have been
            // added. If no BarSubItem has that name, the button is created but not placed on any
            // menu.
            var subItem = barManager.Items[parentUri] as BarSubItem;
            if (subItem == null)
                return;
            subItem.AddItem(button);
        }

        public void SetToolbarSkinName(string skinName)
        {
            // A null or empty skin name leaves the current controller unchanged.
            if (string.IsNullOrEmpty(skinName)) return;
            // A new controller with its own look and feel replaces the manager's controller, so
            // only this toolbar takes the skin.
            var controller = new BarAndDockingController();
            controller.LookAndFeel.UseDefaultLookAndFeel = false;
            controller.LookAndFeel.SkinName = skinName;
            barManager.Controller = controller;
        }

        /// <summary>
        /// Once hidden, the button stays hidden, and the Enabled setter still skips it by name.
        /// </summary>
        public void RemoveExpandControl()
        {
            bbtnExpand.Visibility = BarItemVisibility.Never;
        }

        /// <summary>
        /// The caption must match exactly. Only the first matching static label on the toolbar is
        /// recoloured, because the loop returns after it. If nothing matches, nothing changes.
        /// </summary>
        public void UpdateToolbarCaptionColour(string captionToUpdate, Color colourToSet)
        {
            foreach (BarStaticItem staticItem in from object item in barToolbar.ItemLinks
                                                 let link = (item as BarItemLink)?.Item as BarStaticItem
                                                 where link != null && link.Caption == captionToUpdate
                                                 select link)
            {
                staticItem.Appearance.ForeColor = colourToSet;
                return;
            }
        }

        /// <summary>
        /// This works like the parent-uri overload, but the button goes straight onto the toolbar,
        /// at the given alignment, for example Right to sit beside Expand.
        /// </summary>
        public void AddToolbarItem(string caption, Image image, float order, ICommand command, BarItemLinkAlignment alignment)
        {
            var button = new BarButtonItem(barManager, caption)
            {
                Glyph = image,
                PaintStyle = BarItemPaintStyle.CaptionGlyph,
                Alignment = alignment
            };

            button.ItemClick += (o, e) =>
            {
                command.Execute(new List<object> { GetCurrentItem() });
            };


            command.CanExecuteChanged +=
                (sender, e) => { button.Enabled = command.CanExecute(null); };

            barToolbar.AddItem(button);
        }

        /// <summary>
        /// The first selected row wins. If no row is selected, the first item of the data source is
        /// used when it is an IBindingList. For example, with no selection and a binding list of
        /// three rows, list[0] is returned. Otherwise the result is null.
        /// </summary>
        private object GetCurrentItem()
        {
            object result = null;

            var selectedRows = SelectedRows;
            if (selectedRows != null && selectedRows.Count > 0)
            {
                result = selectedRows[0];
            }
            else if (DataSource is IBindingList list && list.Count > 0)
            {
                result = list[0];
            }

            return result;
        }

        /// <summary>
        /// The caption takes the default grid label colour from the grid constants.
        /// </summary>
        public void AddToolbarItem(string caption, Image image, float order)
        {
            AddToolbarItem(caption, image, order, Constants.GridConstants.DefaultGridLabelColor);
        }

        public void AddToolbarItem(string caption, Image image, float order, Color textColour)
        {
            // A borderless static item acts as a plain text label on the toolbar.
            var barStaticItem = new BarStaticItem()
            {
                Caption = caption,
                Border = BorderStyles.NoBorder,
            };

            var f = barStaticItem.Font;
            // The bold font copies the family and size of the item's current font, so only the
            // weight differs.
            var font = new Font(f.FontFamily, f.Size, FontStyle.Bold);

            barStaticItem.Appearance.Font = font;
            barStaticItem.Appearance.ForeColor = textColour;

            barToolbar.AddItem(barStaticItem);
        }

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
            m_GridView.SetFocusFirstColumnChildRow(parentRowIndex, childRowIndex);
        }

        public void RemoveSortIndex()
        {
            m_GridView.RemoveSortIndex();
        }

        /// <summary>
        /// The grid and toolbar are disposed only when components is set. InitializeComponent
        /// always creates it, so this branch runs whenever the control is disposed with disposing
        /// true.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();

                if (m_GridView != null)
                {
                    m_GridView.Dispose();
                    // Clearing the references stops a second Dispose call from disposing them
                    // again.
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

        public void PerformExport(string fileExtension, string fileName)
        {

            // The extension is matched upper-cased and without a dot: "pdf" matches, but ".pdf"
            // does not. An unmatched extension exports nothing, and a null extension throws on
            // ToUpper.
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
                    // With TextExportMode.Value, the XLS export writes cell values rather than
                    // their displayed text.
                    m_GridView.ExportToXls(fileName, new DevExpress.XtraPrinting.XlsExportOptions(DevExpress.XtraPrinting.TextExportMode.Value));
                    break;

            }
        }

        #region Windows Designer generated code

        /// <summary>
        /// The toolbar is built as a single top bar named Tools, holding only the right-aligned
        /// Expand button. The placeholder label is created visible, and AttachViewToForm hides it.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            this.barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.barToolbar = new DevExpress.XtraBars.Bar();
            this.bbtnExpand = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            this.SuspendLayout();
            // 
            // barManager
            // 
            this.barManager.AllowCustomization = false;
            this.barManager.AllowMoveBarOnToolbar = false;
            this.barManager.AllowQuickCustomization = false;
            this.barManager.AllowShowToolbarsPopup = false;
            this.barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.barToolbar});
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.Form = this;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.bbtnExpand});
            this.barManager.MaxItemId = 3;
            // 
            // barToolbar
            // 
            this.barToolbar.BarName = "Tools";
            this.barToolbar.DockCol = 0;
            this.barToolbar.DockRow = 0;
            this.barToolbar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barToolbar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbtnExpand)});
            this.barToolbar.OptionsBar.AllowQuickCustomization = false;
            this.barToolbar.OptionsBar.DrawDragBorder = false;
            this.barToolbar.OptionsBar.UseWholeRow = true;
            this.barToolbar.Text = "Tools";
            // 
            // bbtnExpand
            // 
            this.bbtnExpand.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.bbtnExpand.Caption = "Expand";
            this.bbtnExpand.Glyph = global::CYRETIX.Sequoia.Client.Infrastructure.Properties.Resources.photo;
            this.bbtnExpand.Id = 0;
            this.bbtnExpand.Name = "bbtnExpand";
            toolTipTitleItem1.Text = "Expand Table";
            toolTipItem1.LeftIndent = 6;
            toolTipItem1.Text = "Open the table in a new Window for easier editing.";
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            this.bbtnExpand.SuperTip = superToolTip1;
            this.bbtnExpand.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnButtonItem1ItemClick);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(391, 31);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 368);
            this.barDockControlBottom.Size = new System.Drawing.Size(391, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 31);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 337);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(391, 31);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 337);
            // 
            // labelControl1
            // 
            this.labelControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl1.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.labelControl1.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl1.Location = new System.Drawing.Point(107, 42);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(155, 306);
            this.labelControl1.TabIndex = 4;
            this.labelControl1.Text = "Table open in another Window. Close it to continue.";
            // 
            // ToolbarGridView
            // 
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "ToolbarGridView";
            this.Size = new System.Drawing.Size(391, 368);
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            this.ResumeLayout(false);

        }



        /// <summary>
        /// The bar manager is created with this container, so disposing components disposes the
        /// manager as well.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraBars.BarManager barManager;
        private DevExpress.XtraBars.Bar barToolbar;
        private DevExpress.XtraBars.BarButtonItem bbtnExpand;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraEditors.LabelControl labelControl1;

        #endregion
    }
}
