/*
 * Shows one collection note as a summary task in the task manager and passes user actions on to a
 * presenter. SetDataSource wraps the summary object in a BindingSource, and the binding manager
 * built at design time uses it to fill the reference, collection-from and date labels.
 * SetPresenter stores the presenter and binds its open, delete, print and email commands to the
 * bar buttons that make up the right-click menu. Double-clicking the panel, its table or any label
 * runs the open command, and the close button runs the remove command. Both handlers read the
 * stored presenter, so SetPresenter has to be called before the user can trigger them.
 */
namespace CYRETIX.Sequoia.Client.Transportation.CollectionNoteTask
{
    #region Using Directives

    using System;
    using System.Windows.Forms;

    using CYRETIX.Sequoia.Client.Infrastructure.Devforce.Job;

    using Composite.WinForms.CommandBinders;

    using Infrastructure.Properties;

    using FensaFen.UI.WinForms;

    #endregion

    /// <summary>
    /// Provides an individual Task that is displayed within the Global Task Manager. This
    /// class represents a Task, which holds the Summary data, and the Command Region.
    /// </summary>
    public class CollectionNoteSummaryViewTask : JobTaskViewBase, ICollectionNoteSummaryViewTask
    {
        #region Private Members

        /// <summary>
        /// Binding source object
        /// </summary>
        private BindingSource m_BindingSource;

        /// <summary>
        /// The means by which requests for processing are handled within the Module
        /// </summary>
        private ICollectionNoteTaskPresenter m_Presenter;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="CollectionNoteSummaryViewTask"/> class. 
        /// The 'Task not complete' and 'Task complete' images are added to the image list.
        /// </summary>
        public CollectionNoteSummaryViewTask()
        {
            // InitializeComponent sets the image list's 8-bit colour depth and its 47x43 image
            // size, so the images are added only after it runs.
            this.InitializeComponent();

            // default title
            this.Title = "Collection";

            // Added in this order, the not-complete image gets index 0 and the complete image gets
            // index 1.
            this.imlCompletedTaskImageList.Images.Add(Resources.TaskNotComplete);
            this.imlCompletedTaskImageList.Images.Add(Resources.TaskComplete);
        }

        #endregion

        /// <summary>
        /// Sets the data source.
        /// </summary>
        /// <param name="dataSource">The data source.</param>
        public void SetDataSource(object dataSource)
        {
            // An empty data member binds to the data source object itself rather than to one of
            // its list properties. Each call replaces the previous binding source.
            this.m_BindingSource = new BindingSource(dataSource, string.Empty);
            // The binding manager's descriptors fill dblReference, dblCollectionFrom and dblDate
            // from the Reference, Name and CollectionDate properties of the bound summary object.
            this.cbmCollectionNoteSummaryView.BindingSource = this.m_BindingSource;
        }

        /// <summary>
        /// Sets the presenter.
        /// </summary>
        /// <param name="presenter">The presenter.</param>
        public void SetPresenter(ICollectionNoteTaskPresenter presenter)
        {
            // Stored first because the Bind calls below and the close and double-click handlers
            // all read the presenter from this field.
            this.m_Presenter = presenter;

            // Here we bind the current instance of the command to the UI.This will bind the UI element visual state based on the command object instance and also  bind the UI input (Button press or Menu Item Click).
            BarItemClickedCommandBinder.Bind(this.m_Presenter.OpenCollectionNoteCommand, this.btnOpenCollectionNote);
            BarItemClickedCommandBinder.Bind(this.m_Presenter.DeleteCollectionNoteCommand, this.btnDeleteCollectionNote);
            BarItemClickedCommandBinder.Bind(this.m_Presenter.PrintCollectionNoteCommand, this.btnPrintCollectionNote);
            // The context menu links these same four button items, so these bindings also apply to
            // the right-click menu entries.
            BarItemClickedCommandBinder.Bind(this.m_Presenter.EmailCollectionNoteCommand, this.btnEmailCollectionyNote);
        }

        /// <summary>
        /// Called when user clicks the 'Close' button on the upper
        /// right of the Task.
        /// </summary>
        /// <param name="sender">The event sender</param>
        /// <param name="e">The event parameters</param>
        private void OnCloseButtonClicked(object sender, EventArgs e)
        {
            // Here we remove the selected Task from the Task Manager. When the 'Close' button on the Task is clicked. Because no parameter is being passed to the
            // command object(RemoveTaskCommand), for the Execute method,
            // we can pass null.
            this.m_Presenter.RemoveTaskCommand.Execute(null);
        }

        /// <summary>
        /// Called when user double-clicks the Task or one of its summary controls.
        /// </summary>
        /// <param name="sender">The event sender</param>
        /// <param name="e">The event parameters</param>
        private void DoubleClickCommandHandler(object sender, EventArgs e)
        {
            // Here we open the collection note. Because no parameter is being passed to the
            // command object(OpenCollectionNoteCommand), for the Execute method,
            // we can pass null.
            this.m_Presenter.OpenCollectionNoteCommand.Execute(null);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Container that owns barManager1, the context menu and the binding manager; Dispose
        /// releases them through it.
        /// </summary>
        private global::System.ComponentModel.IContainer components;
        private global::System.Windows.Forms.TableLayoutPanel tlpCollectionNoteSummary;
        private global::DevExpress.XtraEditors.LabelControl lblCollectionFrom;
        private global::CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel dblCollectionFrom;
        private global::CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel dblReference;
        private global::DevExpress.XtraEditors.LabelControl lblDate;
        private global::CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel dblDate;
        private global::DevExpress.XtraBars.BarManager barManager1;
        private global::DevExpress.XtraBars.BarDockControl barDockControlTop;
        private global::DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private global::DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private global::DevExpress.XtraBars.BarDockControl barDockControlRight;
        private global::DevExpress.XtraBars.BarButtonItem btnPrintCollectionNote;
        private global::DevExpress.XtraBars.BarButtonItem btnOpenCollectionNote;
        private global::DevExpress.XtraBars.BarButtonItem btnDeleteCollectionNote;
        private global::DevExpress.XtraBars.BarButtonItem btnEmailCollectionyNote;
        private global::FensaFen.UI.WinForms.ControlBindingManager cbmCollectionNoteSummaryView;
        /// <summary>
        /// Attached to the whole control by barManager1.SetPopupContextMenu, so it shows on a
        /// right-click.
        /// </summary>
        private global::DevExpress.XtraBars.PopupMenu mnuTaskContextMenu;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">True if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit dispose; on the finalizer path
            // disposing is false and they are left alone.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            // Called in both cases so the base class can release its own resources.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new global::System.ComponentModel.Container();
            this.tlpCollectionNoteSummary = new global::System.Windows.Forms.TableLayoutPanel();
            this.lblCollectionFrom = new global::DevExpress.XtraEditors.LabelControl();
            this.dblCollectionFrom = new global::CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.dblDate = new global::CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.dblReference = new global::CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.lblDate = new global::DevExpress.XtraEditors.LabelControl();
            this.barManager1 = new global::DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new global::DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new global::DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new global::DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new global::DevExpress.XtraBars.BarDockControl();
            this.btnPrintCollectionNote = new global::DevExpress.XtraBars.BarButtonItem();
            this.btnOpenCollectionNote = new global::DevExpress.XtraBars.BarButtonItem();
            this.btnDeleteCollectionNote = new global::DevExpress.XtraBars.BarButtonItem();
            this.btnEmailCollectionyNote = new global::DevExpress.XtraBars.BarButtonItem();
            this.mnuTaskContextMenu = new global::DevExpress.XtraBars.PopupMenu(this.components);
            this.cbmCollectionNoteSummaryView = new global::FensaFen.UI.WinForms.ControlBindingManager(this.components);
            ((global::System.ComponentModel.ISupportInitialize)(this.pbTaskComplete)).BeginInit();
            this.tlpCollectionNoteSummary.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.dblCollectionFrom.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.dblDate.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.dblReference.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.mnuTaskContextMenu)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.cbmCollectionNoteSummaryView)).BeginInit();
            this.SuspendLayout();
            // 
            // pbTaskComplete
            // 
            this.pbTaskComplete.Location = new global::System.Drawing.Point(533, 26);
            // 
            // imlCompletedTaskImageList
            // 
            this.imlCompletedTaskImageList.ColorDepth = global::System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imlCompletedTaskImageList.ImageSize = new global::System.Drawing.Size(47, 43);
            this.imlCompletedTaskImageList.ImageStream = (global::System.Windows.Forms.ImageListStreamer)(null);
            // 
            // tlpCollectionNoteSummary
            // 
            this.tlpCollectionNoteSummary.Anchor = ((global::System.Windows.Forms.AnchorStyles)((((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Bottom) 
            | global::System.Windows.Forms.AnchorStyles.Left) 
            | global::System.Windows.Forms.AnchorStyles.Right)));
            this.tlpCollectionNoteSummary.ColumnCount = 4;
            this.tlpCollectionNoteSummary.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Absolute, 90F));
            this.tlpCollectionNoteSummary.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 60F));
            this.tlpCollectionNoteSummary.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Absolute, 120F));
            this.tlpCollectionNoteSummary.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 40F));
            this.tlpCollectionNoteSummary.Controls.Add(this.lblCollectionFrom, 0, 1);
            this.tlpCollectionNoteSummary.Controls.Add(this.dblCollectionFrom, 1, 1);
            this.tlpCollectionNoteSummary.Controls.Add(this.dblDate, 3, 1);
            this.tlpCollectionNoteSummary.Controls.Add(this.dblReference, 0, 0);
            this.tlpCollectionNoteSummary.Controls.Add(this.lblDate, 2, 1);
            this.tlpCollectionNoteSummary.Location = new global::System.Drawing.Point(4, 25);
            this.tlpCollectionNoteSummary.Name = "tlpCollectionNoteSummary";
            this.tlpCollectionNoteSummary.RowCount = 3;
            this.tlpCollectionNoteSummary.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpCollectionNoteSummary.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpCollectionNoteSummary.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpCollectionNoteSummary.Size = new global::System.Drawing.Size(528, 66);
            this.tlpCollectionNoteSummary.TabIndex = 3;
            this.tlpCollectionNoteSummary.DoubleClick += new global::System.EventHandler(this.DoubleClickCommandHandler);
            // 
            // lblCollectionFrom
            // 
            this.lblCollectionFrom.Anchor = global::System.Windows.Forms.AnchorStyles.Right;
            this.lblCollectionFrom.Appearance.ForeColor = global::System.Drawing.Color.CornflowerBlue;
            this.lblCollectionFrom.Appearance.Options.UseForeColor = true;
            this.lblCollectionFrom.Location = new global::System.Drawing.Point(12, 29);
            this.lblCollectionFrom.Name = "lblCollectionFrom";
            this.lblCollectionFrom.Size = new global::System.Drawing.Size(75, 13);
            this.lblCollectionFrom.TabIndex = 42;
            this.lblCollectionFrom.Text = "Collection from:";
            this.lblCollectionFrom.DoubleClick += new global::System.EventHandler(this.DoubleClickCommandHandler);
            // 
            // dblCollectionFrom
            // 
            this.dblCollectionFrom.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Right)));
            this.dblCollectionFrom.Location = new global::System.Drawing.Point(90, 27);
            this.dblCollectionFrom.Margin = new global::System.Windows.Forms.Padding(0);
            this.dblCollectionFrom.Name = "dblCollectionFrom";
            this.dblCollectionFrom.Properties.Appearance.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(245)))), ((int)(((byte)(241)))));
            this.dblCollectionFrom.Properties.Appearance.Options.UseBackColor = true;
            this.dblCollectionFrom.Properties.BorderStyle = global::DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dblCollectionFrom.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblCollectionFrom.Size = new global::System.Drawing.Size(190, 18);
            this.dblCollectionFrom.TabIndex = 43;
            this.dblCollectionFrom.TabStop = false;
            this.dblCollectionFrom.DoubleClick += new global::System.EventHandler(this.DoubleClickCommandHandler);
            // 
            // dblDate
            // 
            this.dblDate.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Right)));
            this.dblDate.Location = new global::System.Drawing.Point(400, 27);
            this.dblDate.Margin = new global::System.Windows.Forms.Padding(0);
            this.dblDate.Name = "dblDate";
            this.dblDate.Properties.Appearance.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(245)))), ((int)(((byte)(241)))));
            this.dblDate.Properties.Appearance.Options.UseBackColor = true;
            this.dblDate.Properties.Appearance.Options.UseTextOptions = true;
            this.dblDate.Properties.BorderStyle = global::DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dblDate.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblDate.Size = new global::System.Drawing.Size(128, 18);
            this.dblDate.TabIndex = 55;
            this.dblDate.TabStop = false;
            this.dblDate.DoubleClick += new global::System.EventHandler(this.DoubleClickCommandHandler);
            // 
            // dblReference
            // 
            this.dblReference.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Right)));
            this.tlpCollectionNoteSummary.SetColumnSpan(this.dblReference, 2);
            this.dblReference.Location = new global::System.Drawing.Point(0, 0);
            this.dblReference.Margin = new global::System.Windows.Forms.Padding(0);
            this.dblReference.Name = "dblReference";
            this.dblReference.Properties.Appearance.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(245)))), ((int)(((byte)(241)))));
            this.dblReference.Properties.Appearance.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 14.25F);
            this.dblReference.Properties.Appearance.ForeColor = global::System.Drawing.Color.RoyalBlue;
            this.dblReference.Properties.Appearance.Options.UseBackColor = true;
            this.dblReference.Properties.Appearance.Options.UseFont = true;
            this.dblReference.Properties.Appearance.Options.UseForeColor = true;
            this.dblReference.Properties.BorderStyle = global::DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dblReference.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblReference.Size = new global::System.Drawing.Size(280, 28);
            this.dblReference.TabIndex = 45;
            this.dblReference.TabStop = false;
            this.dblReference.DoubleClick += new global::System.EventHandler(this.DoubleClickCommandHandler);
            // 
            // lblDate
            // 
            this.lblDate.Anchor = global::System.Windows.Forms.AnchorStyles.Right;
            this.lblDate.Appearance.ForeColor = global::System.Drawing.Color.CornflowerBlue;
            this.lblDate.Appearance.Options.UseForeColor = true;
            this.lblDate.Location = new global::System.Drawing.Point(295, 29);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new global::System.Drawing.Size(102, 13);
            this.lblDate.TabIndex = 54;
            this.lblDate.Text = "Collection Date/Time:";
            this.lblDate.DoubleClick += new global::System.EventHandler(this.DoubleClickCommandHandler);
            // 
            // barManager1
            // 
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new global::DevExpress.XtraBars.BarItem[] {
            this.btnPrintCollectionNote,
            this.btnOpenCollectionNote,
            this.btnDeleteCollectionNote,
            this.btnEmailCollectionyNote});
            this.barManager1.MaxItemId = 4;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.Dock = global::System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new global::System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new global::System.Drawing.Size(593, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.Dock = global::System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new global::System.Drawing.Point(0, 94);
            this.barDockControlBottom.Size = new global::System.Drawing.Size(593, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.Dock = global::System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new global::System.Drawing.Point(0, 0);
            this.barDockControlLeft.Size = new global::System.Drawing.Size(0, 94);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.Dock = global::System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new global::System.Drawing.Point(593, 0);
            this.barDockControlRight.Size = new global::System.Drawing.Size(0, 94);
            // 
            // btnPrintCollectionNote
            // 
            this.btnPrintCollectionNote.Caption = "Open";
            this.btnPrintCollectionNote.Id = 2;
            this.btnPrintCollectionNote.Name = "btnPrintCollectionNote";
            // 
            // btnOpenCollectionNote
            // 
            this.btnOpenCollectionNote.Caption = "Edit";
            this.btnOpenCollectionNote.Id = 0;
            this.btnOpenCollectionNote.Name = "btnOpenCollectionNote";
            // 
            // btnDeleteCollectionNote
            // 
            this.btnDeleteCollectionNote.Caption = "Delete";
            this.btnDeleteCollectionNote.Id = 1;
            this.btnDeleteCollectionNote.Name = "btnDeleteCollectionNote";
            // 
            // btnEmailCollectionyNote
            // 
            this.btnEmailCollectionyNote.Caption = "Email";
            this.btnEmailCollectionyNote.Id = 3;
            this.btnEmailCollectionyNote.Name = "btnEmailCollectionyNote";
            // 
            // mnuTaskContextMenu
            // 
            this.mnuTaskContextMenu.LinksPersistInfo.AddRange(new global::DevExpress.XtraBars.LinkPersistInfo[] {
            new global::DevExpress.XtraBars.LinkPersistInfo(this.btnOpenCollectionNote),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.btnDeleteCollectionNote),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.btnPrintCollectionNote),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.btnEmailCollectionyNote)});
            this.mnuTaskContextMenu.Manager = this.barManager1;
            this.mnuTaskContextMenu.Name = "mnuTaskContextMenu";
            // 
            // cbmCollectionNoteSummaryView
            // 
            this.cbmCollectionNoteSummaryView.BoundType = typeof(CYRETIX.Sequoia.Client.Transportation.CollectionNoteTask.ICollectionNoteTaskSummaryViewObject);
            this.cbmCollectionNoteSummaryView.Descriptors.Add(new global::FensaFen.UI.WinForms.ControlBindingDescriptor(this.dblReference, typeof(CYRETIX.Sequoia.Client.Transportation.CollectionNoteTask.ICollectionNoteTaskSummaryViewObject), "Reference"));
            this.cbmCollectionNoteSummaryView.Descriptors.Add(new global::FensaFen.UI.WinForms.ControlBindingDescriptor(this.dblCollectionFrom, typeof(CYRETIX.Sequoia.Client.Transportation.CollectionNoteTask.ICollectionNoteTaskSummaryViewObject), "Name"));
            this.cbmCollectionNoteSummaryView.Descriptors.Add(new global::FensaFen.UI.WinForms.ControlBindingDescriptor(this.dblDate, typeof(CYRETIX.Sequoia.Client.Transportation.CollectionNoteTask.ICollectionNoteTaskSummaryViewObject), "CollectionDate"));
            // 
            // CollectionNoteSummaryViewTask
            // 
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.tlpCollectionNoteSummary);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.LookAndFeel.SkinName = "Blue";
            this.Name = "CollectionNoteSummaryViewTask";
            this.barManager1.SetPopupContextMenu(this, this.mnuTaskContextMenu);
            this.Size = new global::System.Drawing.Size(593, 94);
            this.CloseButtonClicked += new global::System.EventHandler(this.OnCloseButtonClicked);
            this.DoubleClick += new global::System.EventHandler(this.DoubleClickCommandHandler);
            this.Controls.SetChildIndex(this.barDockControlTop, 0);
            this.Controls.SetChildIndex(this.barDockControlBottom, 0);
            this.Controls.SetChildIndex(this.barDockControlRight, 0);
            this.Controls.SetChildIndex(this.barDockControlLeft, 0);
            this.Controls.SetChildIndex(this.tlpCollectionNoteSummary, 0);
            this.Controls.SetChildIndex(this.pbTaskComplete, 0);
            ((global::System.ComponentModel.ISupportInitialize)(this.pbTaskComplete)).EndInit();
            this.tlpCollectionNoteSummary.ResumeLayout(false);
            this.tlpCollectionNoteSummary.PerformLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.dblCollectionFrom.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.dblDate.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.dblReference.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.mnuTaskContextMenu)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.cbmCollectionNoteSummaryView)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
