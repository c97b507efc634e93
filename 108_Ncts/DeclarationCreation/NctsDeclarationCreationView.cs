/*
 * Dialog view for starting a new NCTS declaration, where the user picks a profile and a procedure.
 * The profile lookup is bound to NctsDeclarationViewObject.NctsProfile through the control binding
 * manager, and its list is filled by the presenter's list builder. The procedure lookup gets its
 * own binding source and passes its value to the presenter's ProcedureTypeChangedCommand once it
 * has been validated. OK runs the presenter's create command, and Cancel carries
 * DialogResult.Cancel. Presenter must be assigned before the first paint, because that paint calls
 * Presenter.OnFirstShown once.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

using FensaFen.UI;
using FensaFen.UI.WinForms;

using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Ncts.Properties;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Controls.WinForms;
using CYRETIX.Sequoia.Composite.WinForms.Views;

namespace CYRETIX.Sequoia.Client.Ncts.DeclarationCreation
{
    /// <summary>
    /// Provides a view for creating a new Declaration
    /// </summary>
    public class NctsDeclarationCreationView : XtraUserControl, INctsDeclarationCreationView, INotifyWindowClosed, IViewInfoProvider
    {
        #region Properties
        #region Public properties

        /// <summary>
        /// Defines the Presenter that acts in the role of the Client for this view
        /// </summary>
        public INctsDeclarationCreationPresenter Presenter { get; set; }
        #endregion
        #endregion

        #region Constructors
        #region Public Constructors        
        /// <summary>
        /// default constructor
        /// </summary>
        public NctsDeclarationCreationView()
        {
            InitializeComponent();
        }
        #endregion
        #endregion

        #region Methods

        #region Public Methods

        /// <summary>
        /// Called when the window closes.
        /// Will notify the Presenter that the view is closing so that it can perform clean-up.
        /// </summary>
        public void HostClosed()
        {
            Presenter.HostClosed();
        }

        /// <summary>
        /// Gets the ViewInfo for the View.
        /// </summary>
        /// <returns></returns>
        public IViewInfo GetViewInfo()
        {
            var info = new ViewInfo();

            // These keys describe how the window is to be shown: view type, caption, a requested
            // size of 450 by 220, and no maximise or minimise boxes.
            info["info://viewTypeName"] = "view://ncts/declarationCreationView/";
            info["info://caption"] = Resources.NewNctsDeclarationDialogCaption;
            info["info://requestedSize"] = new Size(450, 220);
            info["info://showMaximiseBox"] = false;
            info["info://showMinimiseBox"] = false;

            return info;
        }
        #endregion

        #region INctsDeclarationCreationView Members

        /// <summary>
        /// Attaches all the required lists to the control bindings.
        /// </summary>
        /// <param name="listBuilder"></param>
        public void ApplyListBuilder(IListBuilder listBuilder)
        {
            // Fills the list sources of the bindings held by cbmDeclarationCreation, including the
            // list converter for the profile lookup.
            listBuilder.BuildList(cbmDeclarationCreation);
        }

        public void SetupBindings(BindingSource bindingSource)
        {
            cbmDeclarationCreation.BindingSource = bindingSource;
        }

        public void SetProcedureBinding(BindingSource bindingSource)
        {
            lueProcedure.Properties.DataSource = bindingSource;
        }

        public void RefreshProcedureTypeList(int itemCount)
        {
            // There is nothing to select until SetProcedureBinding has supplied a data source.
            if (lueProcedure.Properties.DataSource == null) return;

            if (itemCount > 0)
            {
                // Preselects the first procedure. With zero items, the current selection is left
                // unchanged.
                lueProcedure.ItemIndex = 0;    
            }
        }
        #endregion

        #region Event handlers
        private void OnBtnCreateClick(object sender, EventArgs e)
        {
            // Unlike Cancel, the OK button has no DialogResult, so clicking it does not close a
            // host form by itself. All the work goes through the presenter's command.
            Presenter.CreateNewDeclarationCommand.Execute(null);
        }

        bool INctsDeclarationCreationView.Validate()
        {
            // Forwards to the inherited WinForms Validate, which validates the focused control, so
            // the procedure lookup's Validated handler can fire from here.
            return Validate();
        }

        private void ProcedureLookupValidatedHandler(object sender, EventArgs e)
        {
            // Runs after the lookup passes validation, usually when it loses focus, and sends its
            // raw EditValue to the presenter.
            Presenter.ProcedureTypeChangedCommand.Execute(lueProcedure.EditValue);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // The flag limits OnFirstShown to the first paint, and later repaints skip it.
            if (!m_FirstPainted)
            {
                m_FirstPainted = true;
                Presenter.OnFirstShown();
            }
        }
        #endregion
        #endregion

        /// <summary>
        /// Set on the first paint and never cleared, so OnFirstShown runs once for each view
        /// instance.
        /// </summary>
        private bool m_FirstPainted;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            FensaFen.UI.ListConverter listConverter1 = new FensaFen.UI.ListConverter(typeof(CYRETIX.Sequoia.BusinessObjectModel.NctsProfile), FensaFen.UI.Editability.Optional);
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnCreate = new DevExpress.XtraEditors.SimpleButton();
            this.lueProcedure = new DevExpress.XtraEditors.LookUpEdit();
            this.lueProfile = new DevExpress.XtraEditors.LookUpEdit();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblNctsProfile = new DevExpress.XtraEditors.LabelControl();
            this.lblProcedure = new DevExpress.XtraEditors.LabelControl();
            this.dtbJobCreation = new CYRETIX.Sequoia.Controls.WinForms.DialogTitleBar();
            this.cbmDeclarationCreation = new FensaFen.UI.WinForms.ControlBindingManager();
            ((System.ComponentModel.ISupportInitialize)(this.lueProcedure.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueProfile.Properties)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbmDeclarationCreation)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(380, 160);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            // 
            // btnCreate
            // 
            this.btnCreate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCreate.Location = new System.Drawing.Point(300, 160);
            this.btnCreate.Name = "btnCreate";
            this.btnCreate.Size = new System.Drawing.Size(75, 23);
            this.btnCreate.TabIndex = 2;
            this.btnCreate.Text = "OK";
            this.btnCreate.Click += new System.EventHandler(this.OnBtnCreateClick);
            // 
            // lueProcedure
            // 
            this.lueProcedure.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lueProcedure.Location = new System.Drawing.Point(103, 30);
            this.lueProcedure.Name = "lueProcedure";
            this.lueProcedure.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFitResizePopup;
            this.lueProcedure.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueProcedure.Properties.DropDownRows = 2;
            this.lueProcedure.Properties.NullText = "";
            this.lueProcedure.Properties.ShowFooter = false;
            this.lueProcedure.Properties.ShowHeader = false;
            this.lueProcedure.Size = new System.Drawing.Size(144, 20);
            this.lueProcedure.TabIndex = 3;
            this.lueProcedure.Validated += new System.EventHandler(this.ProcedureLookupValidatedHandler);
            // 
            // lueProfile
            // 
            this.lueProfile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.SetColumnSpan(this.lueProfile, 2);
            this.lueProfile.Location = new System.Drawing.Point(103, 3);
            this.lueProfile.Name = "lueProfile";
            this.lueProfile.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFitResizePopup;
            this.lueProfile.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueProfile.Properties.ShowFooter = false;
            this.lueProfile.Size = new System.Drawing.Size(328, 20);
            this.lueProfile.TabIndex = 1;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 45F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 55F));
            this.tableLayoutPanel1.Controls.Add(this.lueProcedure, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblNctsProfile, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lueProfile, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblProcedure, 0, 1);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(21, 71);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(434, 62);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // lblNctsProfile
            // 
            this.lblNctsProfile.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblNctsProfile.Location = new System.Drawing.Point(39, 7);
            this.lblNctsProfile.Name = "lblNctsProfile";
            this.lblNctsProfile.Size = new System.Drawing.Size(58, 13);
            this.lblNctsProfile.TabIndex = 0;
            this.lblNctsProfile.Text = "Ncts Profile:";
            // 
            // lblProcedure
            // 
            this.lblProcedure.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblProcedure.Location = new System.Drawing.Point(44, 34);
            this.lblProcedure.Name = "lblProcedure";
            this.lblProcedure.Size = new System.Drawing.Size(53, 13);
            this.lblProcedure.TabIndex = 2;
            this.lblProcedure.Text = "Procedure:";
            // 
            // dtbJobCreation
            // 
            this.dtbJobCreation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dtbJobCreation.BackColor = Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
            this.dtbJobCreation.Description = "Create a new NCTS Declaration";
            this.dtbJobCreation.Font = new Font("Tahoma", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.dtbJobCreation.Location = new System.Drawing.Point(0, 0);
            this.dtbJobCreation.Margin = new System.Windows.Forms.Padding(4);
            this.dtbJobCreation.Name = "dtbJobCreation";
            this.dtbJobCreation.Size = new System.Drawing.Size(477, 50);
            this.dtbJobCreation.TabIndex = 0;
            this.dtbJobCreation.TabStop = false;
            this.dtbJobCreation.Title = "New NCTS Declaration";
            // 
            // cbmDeclarationCreation
            // 
            this.cbmDeclarationCreation.BoundType = typeof(NctsDeclarationViewObject);
            listConverter1.DisplayMember = "ProfileDescription";
            listConverter1.ListSource = null;
            this.cbmDeclarationCreation.Descriptors.AddRange(new FensaFen.UI.WinForms.ControlBindingDescriptor[] {
            new FensaFen.UI.WinForms.ControlBindingDescriptor(this.lueProfile, typeof(NctsDeclarationViewObject), "NctsProfile", listConverter1)});
            // 
            // NctsDeclarationCreationView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnCreate);
            this.Controls.Add(this.dtbJobCreation);
            this.Name = "NctsDeclarationCreationView";
            this.Size = new System.Drawing.Size(477, 191);
            ((System.ComponentModel.ISupportInitialize)(this.lueProcedure.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueProfile.Properties)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbmDeclarationCreation)).EndInit();
            this.ResumeLayout(false);

        }

        private IContainer components;
        private DialogTitleBar dtbJobCreation;
        private SimpleButton btnCancel;
        private SimpleButton btnCreate;
        private ControlBindingManager cbmDeclarationCreation;
        private TableLayoutPanel tableLayoutPanel1;
        private LabelControl lblProcedure;
        private LabelControl lblNctsProfile;
        private LookUpEdit lueProcedure;
        private LookUpEdit lueProfile;
    }
}
