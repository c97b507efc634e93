/*
 * Shows a read-only summary of one offline import declaration inside a job task panel: four labels
 * show entry details, acceptance time, declaration UCR and type, filled from the binding source
 * that SetBindingSource hands to the binding manager. Once the presenter is assigned, the context
 * menu's Open and Delete items are bound to its commands. Double-clicking the panel, the view or a
 * label runs the open command, and the close button runs the remove-task command. Each of these
 * commands receives the presenter's job header, so Presenter must be set before any of these
 * events fire.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Job;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
using DevExpress.XtraEditors;
using CYRETIX.Sequoia.Client.Job.Properties;

namespace CYRETIX.Sequoia.Client.Job.MaintainCustomsActionTask
{
	public class ImportOliCustomsActionSummaryView : CYRETIX.Sequoia.Client.Infrastructure.Devforce.Job.JobTaskViewBase,
		IImportCustomsActionSummaryView
	{
		private IImportCustomsActionPresenter m_Presenter;
		public IImportCustomsActionPresenter Presenter
		{
			get { return m_Presenter; }
			set
			{
				m_Presenter = value;
				// Each assignment calls Bind again, using the newly assigned presenter's commands.
				OnPresenterSet();
			}
		}

		public ImportOliCustomsActionSummaryView()
		{
			InitializeComponent();

			Title = Resources.ImportOLICustomsActionSummary;
			// Set after InitializeComponent, so this task address replaces the name the designer
			// code assigned.
			Name = "jobTask://imports.air.customsAction";
			imlCompletedTaskImageList.Images.Add(Resources.TaskNotComplete);
		    imlCompletedTaskImageList.Images.Add(Resources.TaskComplete);
		}

		private void OnPresenterSet()
		{
			// The parameter lambda reads Presenter.JobHeader each time it is invoked, rather than
			// a value fixed at binding.
			BarItemClickedCommandBinder.Bind(Presenter.OpenDeclarationCommand, btnOpenDeclaration, p => Presenter.JobHeader);
			BarItemClickedCommandBinder.Bind(Presenter.DeleteDeclarationCommand, btnDeleteDeclaration, p => Presenter.JobHeader);
		}

		public void SetBindingSource(BindingSource bindingSource)
		{
			cbmOLIDeclaration.BindingSource = bindingSource;
		}

		public void SetContextMenu(bool setUndo)
		{
		}

		private void OnCloseButtonClicked(object sender, EventArgs e)
		{
			Presenter.RemoveTaskCommand.Execute(Presenter.JobHeader);
		}

		private void OnDoubleClick(object sender, EventArgs e)
		{
			Presenter.OpenDeclarationCommand.Execute(Presenter.JobHeader);
		}

		private void DataLabelDoubleClick(object sender, EventArgs e)
		{
			// Zeroing the selection drops the text the double-click selected in the label before
			// the declaration opens.
			if (sender is CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel)
				((CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel)sender).SelectionLength = 0;

			Presenter.OpenDeclarationCommand.Execute(Presenter.JobHeader);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary>
		/// The acceptance time converter uses the "g" format string, which gives the short date
		/// plus short time pattern.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportOliCustomsActionSummaryView));
		    FensaFen.UI.DefaultConverter defaultConverter1 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.ReadOnly);
		    FensaFen.UI.DateConverter dateConverter1 = new FensaFen.UI.DateConverter(FensaFen.UI.Editability.ReadOnly);
		    FensaFen.UI.DefaultConverter defaultConverter2 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.ReadOnly);
		    FensaFen.UI.DefaultConverter defaultConverter3 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.ReadOnly);
			this.bmrContextMenu = new DevExpress.XtraBars.BarManager(this.components);
			this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
			this.btnOpenDeclaration = new DevExpress.XtraBars.BarButtonItem();
			this.btnDeleteDeclaration = new DevExpress.XtraBars.BarButtonItem();
			this.mnuTaskContextMenu = new DevExpress.XtraBars.PopupMenu(this.components);
			this.cbmOLIDeclaration = new FensaFen.UI.WinForms.ControlBindingManager(this.components);
			this.dblEno = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
			this.dblAcceptance = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
			this.dblDucr = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
			this.dblType = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
			this.tlpDeclarationSummary = new System.Windows.Forms.TableLayoutPanel();
			this.lblType = new DevExpress.XtraEditors.LabelControl();
			this.lblAcceptance = new DevExpress.XtraEditors.LabelControl();
			this.lblEno = new DevExpress.XtraEditors.LabelControl();
			this.lblDescription = new DevExpress.XtraEditors.LabelControl();
			((System.ComponentModel.ISupportInitialize)(this.pbTaskComplete)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bmrContextMenu)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mnuTaskContextMenu)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbmOLIDeclaration)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dblEno.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dblAcceptance.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dblDucr.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dblType.Properties)).BeginInit();
			this.tlpDeclarationSummary.SuspendLayout();
			this.SuspendLayout();
			//
			// pbTaskComplete
			//
			this.pbTaskComplete.Location = new System.Drawing.Point(538, 24);
			//
			// imlCompletedTaskImageList
			//
			this.imlCompletedTaskImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imlCompletedTaskImageList.ImageStream")));
			this.imlCompletedTaskImageList.Images.SetKeyName(0, "");
			this.imlCompletedTaskImageList.Images.SetKeyName(1, "");
			//
			// bmrContextMenu
			//
			this.bmrContextMenu.DockControls.Add(this.barDockControlTop);
			this.bmrContextMenu.DockControls.Add(this.barDockControlBottom);
			this.bmrContextMenu.DockControls.Add(this.barDockControlLeft);
			this.bmrContextMenu.DockControls.Add(this.barDockControlRight);
			this.bmrContextMenu.Form = this;
			this.bmrContextMenu.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnOpenDeclaration,
            this.btnDeleteDeclaration});
			this.bmrContextMenu.MaxItemId = 2;
			//
			// barDockControlTop
			//
			this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
			this.barDockControlTop.Size = new System.Drawing.Size(593, 0);
			//
			// barDockControlBottom
			//
			this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.barDockControlBottom.Location = new System.Drawing.Point(0, 139);
			this.barDockControlBottom.Size = new System.Drawing.Size(593, 0);
			//
			// barDockControlLeft
			//
			this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
			this.barDockControlLeft.Size = new System.Drawing.Size(0, 139);
			//
			// barDockControlRight
			//
			this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
			this.barDockControlRight.Location = new System.Drawing.Point(593, 0);
			this.barDockControlRight.Size = new System.Drawing.Size(0, 139);
			//
			// btnOpenDeclaration
			//
			this.btnOpenDeclaration.Caption = "Open Declaration";
			this.btnOpenDeclaration.Id = 0;
			this.btnOpenDeclaration.Name = "btnOpenDeclaration";
			//
			// btnDeleteDeclaration
			//
			this.btnDeleteDeclaration.Caption = "Delete";
			this.btnDeleteDeclaration.Id = 1;
			this.btnDeleteDeclaration.Name = "btnDeleteDeclaration";
			//
			// mnuTaskContextMenu
			//
			this.mnuTaskContextMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnOpenDeclaration),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnDeleteDeclaration)});
			this.mnuTaskContextMenu.Manager = this.bmrContextMenu;
			this.mnuTaskContextMenu.Name = "mnuTaskContextMenu";
			//
			// cbmOLIDeclaration
			//
		    this.cbmOLIDeclaration.BoundType = typeof(CYRETIX.Sequoia.Client.Job.MaintainCustomsActionTask.ImportOliViewObject);
			defaultConverter1.Editability = FensaFen.UI.Editability.ReadOnly;
		    dateConverter1.Editability = FensaFen.UI.Editability.ReadOnly;
		    dateConverter1.FormatString = "g";
		    defaultConverter2.Editability = FensaFen.UI.Editability.ReadOnly;
		    defaultConverter3.Editability = FensaFen.UI.Editability.ReadOnly;
			this.cbmOLIDeclaration.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.dblEno, typeof(ImportOliViewObject), "EntryDetails", defaultConverter1));
		    this.cbmOLIDeclaration.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.dblAcceptance, typeof(ImportOliViewObject), "AcceptanceTime", dateConverter1));
		    this.cbmOLIDeclaration.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.dblDucr, typeof(ImportOliViewObject), "DeclarationUcrDisplay", defaultConverter2));
		    this.cbmOLIDeclaration.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.dblType, typeof(ImportOliViewObject), "DeclarationTypeDisplay", defaultConverter3));
			//
			// dblEno
			//
			this.dblEno.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.dblEno.Location = new System.Drawing.Point(51, 47);
			this.dblEno.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
			this.dblEno.Name = "dblEno";
			this.dblEno.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(245)))), ((int)(((byte)(241)))));
			this.dblEno.Properties.Appearance.Options.UseBackColor = true;
			this.dblEno.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.dblEno.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
			this.dblEno.Size = new System.Drawing.Size(246, 18);
			this.dblEno.TabIndex = 51;
			this.dblEno.TabStop = false;
			this.dblEno.DoubleClick += DataLabelDoubleClick;
			//
			// dblAcceptance
			//
			this.dblAcceptance.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.tlpDeclarationSummary.SetColumnSpan(this.dblAcceptance, 2);
			this.dblAcceptance.Location = new System.Drawing.Point(379, 27);
			this.dblAcceptance.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
			this.dblAcceptance.Name = "dblAcceptance";
			this.dblAcceptance.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(245)))), ((int)(((byte)(241)))));
			this.dblAcceptance.Properties.Appearance.Options.UseBackColor = true;
			this.dblAcceptance.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.dblAcceptance.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
			this.dblAcceptance.Size = new System.Drawing.Size(149, 18);
			this.dblAcceptance.TabIndex = 50;
			this.dblAcceptance.TabStop = false;
			this.dblAcceptance.DoubleClick += DataLabelDoubleClick;
			//
			// dblDucr
			//
			this.dblDucr.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.tlpDeclarationSummary.SetColumnSpan(this.dblDucr, 4);
			this.dblDucr.Location = new System.Drawing.Point(0, 0);
			this.dblDucr.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
			this.dblDucr.Name = "dblDucr";
			this.dblDucr.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(245)))), ((int)(((byte)(241)))));
			this.dblDucr.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F);
			this.dblDucr.Properties.Appearance.ForeColor = System.Drawing.Color.RoyalBlue;
			this.dblDucr.Properties.Appearance.Options.UseBackColor = true;
			this.dblDucr.Properties.Appearance.Options.UseFont = true;
			this.dblDucr.Properties.Appearance.Options.UseForeColor = true;
			this.dblDucr.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.dblDucr.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
			this.dblDucr.Size = new System.Drawing.Size(379, 28);
			this.dblDucr.TabIndex = 45;
			this.dblDucr.TabStop = false;
			this.dblDucr.DoubleClick += DataLabelDoubleClick;
			//
			// dblType
			//
			this.dblType.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.dblType.Location = new System.Drawing.Point(51, 27);
			this.dblType.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
			this.dblType.Name = "dblType";
			this.dblType.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(245)))), ((int)(((byte)(241)))));
			this.dblType.Properties.Appearance.Options.UseBackColor = true;
			this.dblType.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.dblType.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
			this.dblType.Size = new System.Drawing.Size(246, 18);
			this.dblType.TabIndex = 43;
			this.dblType.TabStop = false;
			this.dblType.DoubleClick += DataLabelDoubleClick;
			//
			// tlpDeclarationSummary
			//
			this.tlpDeclarationSummary.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.tlpDeclarationSummary.ColumnCount = 6;
			this.tlpDeclarationSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 51F));
			this.tlpDeclarationSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 66.22628F));
			this.tlpDeclarationSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tlpDeclarationSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.88686F));
			this.tlpDeclarationSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 85F));
			this.tlpDeclarationSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.88686F));
			this.tlpDeclarationSummary.Controls.Add(this.lblType, 0, 1);
			this.tlpDeclarationSummary.Controls.Add(this.dblType, 1, 1);
			this.tlpDeclarationSummary.Controls.Add(this.lblAcceptance, 2, 1);
			this.tlpDeclarationSummary.Controls.Add(this.lblEno, 0, 2);
			this.tlpDeclarationSummary.Controls.Add(this.dblEno, 1, 2);
			this.tlpDeclarationSummary.Controls.Add(this.dblDucr, 0, 0);
			this.tlpDeclarationSummary.Controls.Add(this.dblAcceptance, 4, 1);
			this.tlpDeclarationSummary.Controls.Add(this.lblDescription, 4, 0);
			this.tlpDeclarationSummary.Location = new System.Drawing.Point(4, 25);
			this.tlpDeclarationSummary.Name = "tlpDeclarationSummary";
			this.tlpDeclarationSummary.RowCount = 5;
			this.tlpDeclarationSummary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tlpDeclarationSummary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tlpDeclarationSummary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tlpDeclarationSummary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tlpDeclarationSummary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tlpDeclarationSummary.Size = new System.Drawing.Size(528, 106);
			this.tlpDeclarationSummary.TabIndex = 7;
			this.tlpDeclarationSummary.DoubleClick += OnDoubleClick;
			//
			// lblType
			//
			this.lblType.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblType.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
			this.lblType.Appearance.Options.UseForeColor = true;
			this.lblType.Location = new System.Drawing.Point(20, 29);
			this.lblType.Name = "lblType";
			this.lblType.Size = new System.Drawing.Size(28, 13);
			this.lblType.TabIndex = 42;
			this.lblType.Text = "Type:";
			//
			// lblAcceptance
			//
			this.lblAcceptance.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblAcceptance.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
			this.lblAcceptance.Appearance.Options.UseForeColor = true;
			this.tlpDeclarationSummary.SetColumnSpan(this.lblAcceptance, 2);
			this.lblAcceptance.Location = new System.Drawing.Point(316, 29);
			this.lblAcceptance.Name = "lblAcceptance";
			this.lblAcceptance.Size = new System.Drawing.Size(60, 13);
			this.lblAcceptance.TabIndex = 46;
			this.lblAcceptance.Text = "Acceptance:";
			//
			// lblEno
			//
			this.lblEno.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblEno.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
			this.lblEno.Appearance.Options.UseForeColor = true;
			this.lblEno.Location = new System.Drawing.Point(23, 49);
			this.lblEno.Name = "lblEno";
			this.lblEno.Size = new System.Drawing.Size(25, 13);
			this.lblEno.TabIndex = 47;
			this.lblEno.Text = "ENO:";
			//
			// lblDescription
			//
			this.lblDescription.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblDescription.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F);
			this.lblDescription.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
			this.lblDescription.Appearance.Options.UseFont = true;
			this.lblDescription.Appearance.Options.UseForeColor = true;
			this.tlpDeclarationSummary.SetColumnSpan(this.lblDescription, 2);
			this.lblDescription.Location = new System.Drawing.Point(382, 3);
			this.lblDescription.Name = "lblDescription";
			this.lblDescription.Size = new System.Drawing.Size(157, 24);
			this.lblDescription.TabIndex = 52;
			this.lblDescription.Text = "OFFLINE IMPORT";
			this.lblDescription.DoubleClick += DataLabelDoubleClick;
			//
			// ImportOliCustomsActionSummaryView
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Controls.Add(this.tlpDeclarationSummary);
			this.Controls.Add(this.barDockControlLeft);
			this.Controls.Add(this.barDockControlRight);
			this.Controls.Add(this.barDockControlBottom);
			this.Controls.Add(this.barDockControlTop);
			this.LookAndFeel.SkinName = "Blue";
			this.Name = "ImportOliCustomsActionSummaryView";
			this.bmrContextMenu.SetPopupContextMenu(this, this.mnuTaskContextMenu);
			this.Size = new System.Drawing.Size(593, 139);
			this.CloseButtonClicked += OnCloseButtonClicked;
			this.DoubleClick += OnDoubleClick;
			this.Controls.SetChildIndex(this.barDockControlTop, 0);
			this.Controls.SetChildIndex(this.barDockControlBottom, 0);
			this.Controls.SetChildIndex(this.barDockControlRight, 0);
			this.Controls.SetChildIndex(this.barDockControlLeft, 0);
			this.Controls.SetChildIndex(this.pbTaskComplete, 0);
			this.Controls.SetChildIndex(this.tlpDeclarationSummary, 0);
			((System.ComponentModel.ISupportInitialize)(this.pbTaskComplete)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bmrContextMenu)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mnuTaskContextMenu)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbmOLIDeclaration)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dblEno.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dblAcceptance.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dblDucr.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dblType.Properties)).EndInit();
			this.tlpDeclarationSummary.ResumeLayout(false);
			this.tlpDeclarationSummary.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion
		private System.ComponentModel.IContainer components;
		private DevExpress.XtraBars.BarManager bmrContextMenu;
		private DevExpress.XtraBars.BarDockControl barDockControlTop;
		private DevExpress.XtraBars.BarDockControl barDockControlBottom;
		private DevExpress.XtraBars.BarDockControl barDockControlLeft;
		private DevExpress.XtraBars.BarDockControl barDockControlRight;
		private FensaFen.UI.WinForms.ControlBindingManager cbmOLIDeclaration;
		private DevExpress.XtraBars.PopupMenu mnuTaskContextMenu;
		private System.Windows.Forms.TableLayoutPanel tlpDeclarationSummary;
		private DevExpress.XtraEditors.LabelControl lblType;
		private CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel dblType;
		private DevExpress.XtraEditors.LabelControl lblAcceptance;
		private CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel dblAcceptance;
		private DevExpress.XtraEditors.LabelControl lblEno;
		private CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel dblEno;
		private CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel dblDucr;
		private DevExpress.XtraEditors.LabelControl lblDescription;
		private DevExpress.XtraBars.BarButtonItem btnOpenDeclaration;
		private DevExpress.XtraBars.BarButtonItem btnDeleteDeclaration;
	}
}
