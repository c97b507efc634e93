namespace CYRETIX.Sequoia.Client.Customs.UK.CrmCpcDefaults
{
    partial class CrmCpcDefaultView
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            FensaFen.UI.DefaultConverter defaultConverter1 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.ReadOnly);
            FensaFen.UI.DefaultConverter defaultConverter2 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.ReadOnly);
            FensaFen.UI.DefaultConverter defaultConverter3 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.ReadOnly);
            FensaFen.UI.DefaultConverter defaultConverter4 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.ReadOnly);
            this.dlgTitle = new CYRETIX.Sequoia.Controls.WinForms.DialogTitleBar();
            this.tlpCpcSpoffEditor = new System.Windows.Forms.TableLayoutPanel();
            this.lblName = new DevExpress.XtraEditors.LabelControl();
            this.lblStreet = new DevExpress.XtraEditors.LabelControl();
            this.lblCity = new DevExpress.XtraEditors.LabelControl();
            this.lblPostCode = new DevExpress.XtraEditors.LabelControl();
            this.txtStreet = new DevExpress.XtraEditors.TextEdit();
            this.txtCity = new DevExpress.XtraEditors.TextEdit();
            this.txtPostCode = new DevExpress.XtraEditors.TextEdit();
            this.beName = new DevExpress.XtraEditors.ButtonEdit();
            this.txtCountryCode = new DevExpress.XtraEditors.TextEdit();
            this.lblCountry = new DevExpress.XtraEditors.LabelControl();
            this.tlpCpcSpoff = new System.Windows.Forms.TableLayoutPanel();
            this.grpSpoff = new DevExpress.XtraEditors.GroupControl();
            this.lblCpc = new DevExpress.XtraEditors.LabelControl();
            this.txtCpc = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.cbmCpcSpoff = new FensaFen.UI.WinForms.ControlBindingManager(this.components);
            this.regExMaskProvider = new CYRETIX.Sequoia.Controls.WinForms.ExtenderProviders.RegExMaskExtenderProvider();
            this.tlpCpcSpoffEditor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtStreet.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPostCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.beName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCountryCode.Properties)).BeginInit();
            this.tlpCpcSpoff.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpSpoff)).BeginInit();
            this.grpSpoff.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCpc.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmCpcSpoff)).BeginInit();
            this.SuspendLayout();
            // 
            // dlgTitle
            // 
            this.dlgTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dlgTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
            this.dlgTitle.Description = "Create or edit relationship between a CPC code and QUASALIX Supervising Office";
            this.dlgTitle.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dlgTitle.Location = new System.Drawing.Point(0, 0);
            this.dlgTitle.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.dlgTitle.Name = "dlgTitle";
            this.dlgTitle.Size = new System.Drawing.Size(506, 50);
            this.dlgTitle.TabIndex = 0;
            this.dlgTitle.Title = "CPC / QUASALIX Supervising Office Default";
            // 
            // tlpCpcSpoffEditor
            // 
            this.tlpCpcSpoffEditor.ColumnCount = 5;
            this.tlpCpcSpoffEditor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tlpCpcSpoffEditor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpCpcSpoffEditor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpCpcSpoffEditor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tlpCpcSpoffEditor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpCpcSpoffEditor.Controls.Add(this.lblName, 0, 0);
            this.tlpCpcSpoffEditor.Controls.Add(this.lblStreet, 0, 1);
            this.tlpCpcSpoffEditor.Controls.Add(this.lblCity, 0, 2);
            this.tlpCpcSpoffEditor.Controls.Add(this.lblPostCode, 0, 3);
            this.tlpCpcSpoffEditor.Controls.Add(this.txtStreet, 1, 1);
            this.tlpCpcSpoffEditor.Controls.Add(this.txtCity, 1, 2);
            this.tlpCpcSpoffEditor.Controls.Add(this.txtPostCode, 1, 3);
            this.tlpCpcSpoffEditor.Controls.Add(this.beName, 1, 0);
            this.tlpCpcSpoffEditor.Controls.Add(this.txtCountryCode, 4, 3);
            this.tlpCpcSpoffEditor.Controls.Add(this.lblCountry, 3, 3);
            this.tlpCpcSpoffEditor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpCpcSpoffEditor.Location = new System.Drawing.Point(2, 22);
            this.tlpCpcSpoffEditor.Name = "tlpCpcSpoffEditor";
            this.tlpCpcSpoffEditor.RowCount = 4;
            this.tlpCpcSpoffEditor.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpCpcSpoffEditor.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpCpcSpoffEditor.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpCpcSpoffEditor.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpCpcSpoffEditor.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpCpcSpoffEditor.Size = new System.Drawing.Size(468, 108);
            this.tlpCpcSpoffEditor.TabIndex = 0;
            // 
            // lblName
            // 
            this.lblName.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblName.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lblName.Location = new System.Drawing.Point(66, 7);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(31, 13);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "Name:";
            // 
            // lblStreet
            // 
            this.lblStreet.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblStreet.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lblStreet.Location = new System.Drawing.Point(63, 34);
            this.lblStreet.Name = "lblStreet";
            this.lblStreet.Size = new System.Drawing.Size(34, 13);
            this.lblStreet.TabIndex = 2;
            this.lblStreet.Text = "Street:";
            // 
            // lblCity
            // 
            this.lblCity.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblCity.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lblCity.Location = new System.Drawing.Point(74, 61);
            this.lblCity.Name = "lblCity";
            this.lblCity.Size = new System.Drawing.Size(23, 13);
            this.lblCity.TabIndex = 4;
            this.lblCity.Text = "City:";
            // 
            // lblPostCode
            // 
            this.lblPostCode.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblPostCode.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lblPostCode.Location = new System.Drawing.Point(44, 88);
            this.lblPostCode.Name = "lblPostCode";
            this.lblPostCode.Size = new System.Drawing.Size(53, 13);
            this.lblPostCode.TabIndex = 6;
            this.lblPostCode.Text = "Post Code:";
            // 
            // txtStreet
            // 
            this.txtStreet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpCpcSpoffEditor.SetColumnSpan(this.txtStreet, 4);
            this.txtStreet.Location = new System.Drawing.Point(103, 30);
            this.txtStreet.Name = "txtStreet";
            this.txtStreet.Size = new System.Drawing.Size(362, 20);
            this.txtStreet.TabIndex = 3;
            this.txtStreet.TabStop = false;
            // 
            // txtCity
            // 
            this.txtCity.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpCpcSpoffEditor.SetColumnSpan(this.txtCity, 3);
            this.txtCity.Location = new System.Drawing.Point(103, 57);
            this.txtCity.Name = "txtCity";
            this.txtCity.Size = new System.Drawing.Size(253, 20);
            this.txtCity.TabIndex = 5;
            this.txtCity.TabStop = false;
            // 
            // txtPostCode
            // 
            this.txtPostCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpCpcSpoffEditor.SetColumnSpan(this.txtPostCode, 2);
            this.txtPostCode.Location = new System.Drawing.Point(103, 84);
            this.txtPostCode.Name = "txtPostCode";
            this.txtPostCode.Size = new System.Drawing.Size(153, 20);
            this.txtPostCode.TabIndex = 7;
            this.txtPostCode.TabStop = false;
            // 
            // beName
            // 
            this.beName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpCpcSpoffEditor.SetColumnSpan(this.beName, 4);
            this.beName.Location = new System.Drawing.Point(103, 3);
            this.beName.Name = "beName";
            this.beName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.beName.Size = new System.Drawing.Size(362, 20);
            this.beName.TabIndex = 1;
            // 
            // txtCountryCode
            // 
            this.txtCountryCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCountryCode.Location = new System.Drawing.Point(362, 84);
            this.txtCountryCode.Name = "txtCountryCode";
            this.txtCountryCode.Size = new System.Drawing.Size(103, 20);
            this.txtCountryCode.TabIndex = 9;
            this.txtCountryCode.TabStop = false;
            // 
            // lblCountry
            // 
            this.lblCountry.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblCountry.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lblCountry.Location = new System.Drawing.Point(313, 88);
            this.lblCountry.Name = "lblCountry";
            this.lblCountry.Size = new System.Drawing.Size(43, 13);
            this.lblCountry.TabIndex = 8;
            this.lblCountry.Text = "Country:";
            // 
            // tlpCpcSpoff
            // 
            this.tlpCpcSpoff.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpCpcSpoff.ColumnCount = 3;
            this.tlpCpcSpoff.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tlpCpcSpoff.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tlpCpcSpoff.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpCpcSpoff.Controls.Add(this.grpSpoff, 0, 2);
            this.tlpCpcSpoff.Controls.Add(this.lblCpc, 0, 0);
            this.tlpCpcSpoff.Controls.Add(this.txtCpc, 1, 0);
            this.tlpCpcSpoff.Location = new System.Drawing.Point(14, 60);
            this.tlpCpcSpoff.Name = "tlpCpcSpoff";
            this.tlpCpcSpoff.RowCount = 3;
            this.tlpCpcSpoff.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpCpcSpoff.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tlpCpcSpoff.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpCpcSpoff.Size = new System.Drawing.Size(478, 173);
            this.tlpCpcSpoff.TabIndex = 1;
            // 
            // grpSpoff
            // 
            this.grpSpoff.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpCpcSpoff.SetColumnSpan(this.grpSpoff, 3);
            this.grpSpoff.Controls.Add(this.tlpCpcSpoffEditor);
            this.grpSpoff.Location = new System.Drawing.Point(3, 38);
            this.grpSpoff.Name = "grpSpoff";
            this.grpSpoff.Size = new System.Drawing.Size(472, 132);
            this.grpSpoff.TabIndex = 2;
            this.grpSpoff.Text = "QUASALIX Supervising Office";
            // 
            // lblCpc
            // 
            this.lblCpc.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblCpc.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lblCpc.Location = new System.Drawing.Point(45, 7);
            this.lblCpc.Name = "lblCpc";
            this.lblCpc.Size = new System.Drawing.Size(52, 13);
            this.lblCpc.TabIndex = 0;
            this.lblCpc.Text = "CPC Code:";
            // 
            // txtCpc
            // 
            this.txtCpc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCpc.EditMask = "[A-Za-z0-9]{7}";
            this.txtCpc.Location = new System.Drawing.Point(103, 3);
            this.txtCpc.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtCpc.Name = "txtCpc";
            this.txtCpc.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCpc.Properties.Mask.EditMask = "[A-Za-z0-9]{7}";
            this.txtCpc.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtCpc.Properties.Mask.ShowPlaceHolders = false;
            this.txtCpc.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.regExMaskProvider.SetRegExMask(this.txtCpc, "Cpc");
            this.txtCpc.SelectAllOnEnter = false;
            this.txtCpc.ShowPlaceHolders = false;
            this.txtCpc.Size = new System.Drawing.Size(134, 20);
            this.txtCpc.TabIndex = 1;
            this.txtCpc.TextBehavior.CueBannerText = null;
            this.txtCpc.UseMaskAsDisplayFormat = true;
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Location = new System.Drawing.Point(336, 241);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 2;
            this.btnOk.Text = "&OK";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(417, 241);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "&Cancel";
            // 
            // cbmCpcSpoff
            // 
            this.cbmCpcSpoff.BoundType = typeof(CYRETIX.Sequoia.Client.Customs.UK.DataModel.CrmCpcDefaultsEditorViewObject);
            defaultConverter1.Editability = FensaFen.UI.Editability.ReadOnly;
            defaultConverter2.Editability = FensaFen.UI.Editability.ReadOnly;
            defaultConverter3.Editability = FensaFen.UI.Editability.ReadOnly;
            defaultConverter4.Editability = FensaFen.UI.Editability.ReadOnly;
            this.cbmCpcSpoff.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtCpc, typeof(CYRETIX.Sequoia.Client.Customs.UK.DataModel.CrmCpcDefaultsEditorViewObject), "CpcCode"));
            this.cbmCpcSpoff.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.beName, typeof(CYRETIX.Sequoia.Client.Customs.UK.DataModel.CrmCpcDefaultsEditorViewObject), "Name"));
            this.cbmCpcSpoff.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtStreet, typeof(CYRETIX.Sequoia.Client.Customs.UK.DataModel.CrmCpcDefaultsEditorViewObject), "Street", defaultConverter1));
            this.cbmCpcSpoff.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtCity, typeof(CYRETIX.Sequoia.Client.Customs.UK.DataModel.CrmCpcDefaultsEditorViewObject), "City", defaultConverter2));
            this.cbmCpcSpoff.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtPostCode, typeof(CYRETIX.Sequoia.Client.Customs.UK.DataModel.CrmCpcDefaultsEditorViewObject), "PostCode", defaultConverter3));
            this.cbmCpcSpoff.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtCountryCode, typeof(CYRETIX.Sequoia.Client.Customs.UK.DataModel.CrmCpcDefaultsEditorViewObject), "CountryCode", defaultConverter4));
            // 
            // CrmCpcDefaultView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.tlpCpcSpoff);
            this.Controls.Add(this.dlgTitle);
            this.Name = "CrmCpcDefaultView";
            this.Size = new System.Drawing.Size(506, 273);
            this.tlpCpcSpoffEditor.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtStreet.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPostCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.beName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCountryCode.Properties)).EndInit();
            this.tlpCpcSpoff.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpSpoff)).EndInit();
            this.grpSpoff.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtCpc.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmCpcSpoff)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private CYRETIX.Sequoia.Controls.WinForms.DialogTitleBar dlgTitle;
        private System.Windows.Forms.TableLayoutPanel tlpCpcSpoffEditor;
        private DevExpress.XtraEditors.LabelControl lblName;
        private DevExpress.XtraEditors.LabelControl lblStreet;
        private DevExpress.XtraEditors.LabelControl lblCity;
        private DevExpress.XtraEditors.LabelControl lblPostCode;
        private DevExpress.XtraEditors.LabelControl lblCountry;
        private DevExpress.XtraEditors.TextEdit txtStreet;
        private DevExpress.XtraEditors.TextEdit txtCity;
        private DevExpress.XtraEditors.TextEdit txtPostCode;
        private System.Windows.Forms.TableLayoutPanel tlpCpcSpoff;
        private DevExpress.XtraEditors.LabelControl lblCpc;
        private DevExpress.XtraEditors.GroupControl grpSpoff;
        private DevExpress.XtraEditors.TextEdit txtCountryCode;
        private DevExpress.XtraEditors.SimpleButton btnOk;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private FensaFen.UI.WinForms.ControlBindingManager cbmCpcSpoff;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtCpc;
        private CYRETIX.Sequoia.Controls.WinForms.ExtenderProviders.RegExMaskExtenderProvider regExMaskProvider;
        private DevExpress.XtraEditors.ButtonEdit beName;
    }
}
