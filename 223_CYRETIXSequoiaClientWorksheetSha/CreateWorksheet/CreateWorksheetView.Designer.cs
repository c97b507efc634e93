namespace CYRETIX.Sequoia.Client.WorksheetShared.CreateWorksheet
{
    partial class CreateWorksheetView
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.tlpMainLayout = new System.Windows.Forms.TableLayoutPanel();
            this.lblReference = new DevExpress.XtraEditors.LabelControl();
            this.lblCustomer = new DevExpress.XtraEditors.LabelControl();
            this.rgType = new DevExpress.XtraEditors.RadioGroup();
            this.txtReference = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.lblType = new DevExpress.XtraEditors.LabelControl();
            this.aevCustomer = new CYRETIX.Sequoia.Client.Infrastructure.DevForce.AccountEditControl.AccountEditView();
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.dtbTitle = new CYRETIX.Sequoia.Controls.WinForms.DialogTitleBar();
            this.cbmWorksheet = new FensaFen.UI.WinForms.ControlBindingManager(this.components);
            this.regExMask = new CYRETIX.Sequoia.Controls.WinForms.ExtenderProviders.RegExMaskExtenderProvider();
            this.tlpMainLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rgType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReference.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmWorksheet)).BeginInit();
            this.SuspendLayout();
            // 
            // tlpMainLayout
            // 
            this.tlpMainLayout.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpMainLayout.ColumnCount = 4;
            this.tlpMainLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 77F));
            this.tlpMainLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tlpMainLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMainLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tlpMainLayout.Controls.Add(this.lblReference, 0, 0);
            this.tlpMainLayout.Controls.Add(this.lblCustomer, 0, 1);
            this.tlpMainLayout.Controls.Add(this.rgType, 1, 2);
            this.tlpMainLayout.Controls.Add(this.txtReference, 1, 0);
            this.tlpMainLayout.Controls.Add(this.lblType, 0, 2);
            this.tlpMainLayout.Controls.Add(this.aevCustomer, 1, 1);
            this.tlpMainLayout.Location = new System.Drawing.Point(14, 60);
            this.tlpMainLayout.Name = "tlpMainLayout";
            this.tlpMainLayout.RowCount = 3;
            this.tlpMainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpMainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpMainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpMainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMainLayout.Size = new System.Drawing.Size(451, 81);
            this.tlpMainLayout.TabIndex = 1;
            // 
            // lblReference
            // 
            this.lblReference.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblReference.Location = new System.Drawing.Point(20, 7);
            this.lblReference.Name = "lblReference";
            this.lblReference.Size = new System.Drawing.Size(54, 13);
            this.lblReference.TabIndex = 0;
            this.lblReference.Text = "Reference:";
            // 
            // lblCustomer
            // 
            this.lblCustomer.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblCustomer.Location = new System.Drawing.Point(24, 34);
            this.lblCustomer.Name = "lblCustomer";
            this.lblCustomer.Size = new System.Drawing.Size(50, 13);
            this.lblCustomer.TabIndex = 2;
            this.lblCustomer.Text = "Customer:";
            // 
            // rgType
            // 
            this.rgType.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tlpMainLayout.SetColumnSpan(this.rgType, 2);
            this.rgType.Location = new System.Drawing.Point(80, 57);
            this.rgType.Name = "rgType";
            this.rgType.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.rgType.Properties.Appearance.Options.UseBackColor = true;
            this.rgType.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "CDS Import"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "CDS Export"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Import"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Export")});
            this.rgType.Size = new System.Drawing.Size(363, 21);
            this.rgType.TabIndex = 5;
            this.rgType.SelectedIndexChanged += new System.EventHandler(this.OnTypeSelectedIndexChanged);
            // 
            // txtReference
            // 
            this.txtReference.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpMainLayout.SetColumnSpan(this.txtReference, 2);
            this.txtReference.EditMask = "[A-Za-z0-9 \\.,\\-\\(\\)\"/\'\\+:=\\?!&%\\*;<>]{0,20}";
            this.txtReference.Location = new System.Drawing.Point(80, 3);
            this.txtReference.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtReference.Name = "txtReference";
            this.txtReference.Properties.Mask.EditMask = "[A-Za-z0-9 \\.,\\-\\(\\)\"/\'\\+:=\\?!&%\\*;<>]{0,20}";
            this.txtReference.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtReference.Properties.Mask.ShowPlaceHolders = false;
            this.txtReference.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.regExMask.SetRegExMask(this.txtReference, "WorksheetReference");
            this.txtReference.SelectAllOnEnter = false;
            this.txtReference.ShowPlaceHolders = false;
            this.txtReference.Size = new System.Drawing.Size(363, 20);
            this.txtReference.TabIndex = 1;
            this.txtReference.TextBehavior.CueBannerText = null;
            this.txtReference.UseMaskAsDisplayFormat = true;
            // 
            // lblType
            // 
            this.lblType.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblType.Location = new System.Drawing.Point(46, 61);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(28, 13);
            this.lblType.TabIndex = 4;
            this.lblType.Text = "Type:";
            // 
            // aevCustomer
            // 
            this.aevCustomer.ActAsLookupOnly = true;
            this.aevCustomer.AddToCrmVisible = false;
            this.aevCustomer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpMainLayout.SetColumnSpan(this.aevCustomer, 2);
            this.aevCustomer.Location = new System.Drawing.Point(80, 30);
            this.aevCustomer.Name = "aevCustomer";
            this.aevCustomer.ReadOnly = false;
            this.aevCustomer.ShowPopupAfterAccountSearchedFailure = false;
            this.aevCustomer.Size = new System.Drawing.Size(363, 21);
            this.aevCustomer.TabIndex = 3;
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Location = new System.Drawing.Point(300, 149);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 2;
            this.btnOk.Text = "OK";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(383, 149);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            // 
            // dtbTitle
            // 
            this.dtbTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dtbTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
            this.dtbTitle.Description = "Create a new Worksheet.";
            this.dtbTitle.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtbTitle.Location = new System.Drawing.Point(0, 0);
            this.dtbTitle.Margin = new System.Windows.Forms.Padding(4);
            this.dtbTitle.Name = "dtbTitle";
            this.dtbTitle.Size = new System.Drawing.Size(479, 50);
            this.dtbTitle.TabIndex = 0;
            this.dtbTitle.Title = "New Worksheet";
            // 
            // cbmWorksheet
            // 
            this.cbmWorksheet.BoundType = typeof(CreateWorksheetViewObject);
            this.cbmWorksheet.Descriptors.AddRange(new FensaFen.UI.WinForms.ControlBindingDescriptor[] {
            new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtReference, typeof(CreateWorksheetViewObject), "Reference")});
            // 
            // CreateWorksheetView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.tlpMainLayout);
            this.Controls.Add(this.dtbTitle);
            this.DoubleBuffered = true;
            this.Name = "CreateWorksheetView";
            this.Size = new System.Drawing.Size(479, 180);
            this.tlpMainLayout.ResumeLayout(false);
            this.tlpMainLayout.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rgType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReference.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmWorksheet)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TableLayoutPanel tlpMainLayout;
        private DevExpress.XtraEditors.LabelControl lblCustomer;
        private DevExpress.XtraEditors.SimpleButton btnOk;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.LabelControl lblReference;
        private DevExpress.XtraEditors.LabelControl lblType;
        private DevExpress.XtraEditors.RadioGroup rgType;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtReference;
        private CYRETIX.Sequoia.Client.Infrastructure.DevForce.AccountEditControl.AccountEditView aevCustomer;
        private FensaFen.UI.WinForms.ControlBindingManager cbmWorksheet;
        private CYRETIX.Sequoia.Controls.WinForms.ExtenderProviders.RegExMaskExtenderProvider regExMask;
        private CYRETIX.Sequoia.Controls.WinForms.DialogTitleBar dtbTitle;

        #endregion
    }
}
