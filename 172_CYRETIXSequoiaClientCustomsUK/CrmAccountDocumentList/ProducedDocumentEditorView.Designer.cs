namespace CYRETIX.Sequoia.Client.Customs.UK.CrmAccountDocumentList
{
    partial class ProducedDocumentEditorView
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            FensaFen.UI.ListConverter listConverter1 = new FensaFen.UI.ListConverter(typeof(string), FensaFen.UI.Editability.Optional);
            this.chkAutoInsert = new DevExpress.XtraEditors.CheckEdit();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblDescription = new DevExpress.XtraEditors.LabelControl();
            this.lblCode = new DevExpress.XtraEditors.LabelControl();
            this.beCode = new DevExpress.XtraEditors.ButtonEdit();
            this.lblLevel = new DevExpress.XtraEditors.LabelControl();
            this.lblAppliesTo = new DevExpress.XtraEditors.LabelControl();
            this.lblStatus = new DevExpress.XtraEditors.LabelControl();
            this.beStatus = new DevExpress.XtraEditors.ButtonEdit();
            this.lblReference = new DevExpress.XtraEditors.LabelControl();
            this.lblpart = new DevExpress.XtraEditors.LabelControl();
            this.lblQuantity = new DevExpress.XtraEditors.LabelControl();
            this.lblReason = new DevExpress.XtraEditors.LabelControl();
            this.lblCpcCode = new DevExpress.XtraEditors.LabelControl();
            this.cboCpcCode = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cbmCrmDocumentEditor = new FensaFen.UI.WinForms.ControlBindingManager(this.components);
            this.lblOptional = new DevExpress.XtraEditors.LabelControl();
            this.txtDescription = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.dblLevel = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.dblAppliesTo = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.txtReference = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtPart = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtQuantity = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtReason = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.dialogTitleBar1 = new CYRETIX.Sequoia.Controls.WinForms.DialogTitleBar();
            this.rmpDocuments = new CYRETIX.Sequoia.Controls.WinForms.ExtenderProviders.RegExMaskExtenderProvider();
            ((System.ComponentModel.ISupportInitialize)(this.chkAutoInsert.Properties)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.beCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.beStatus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboCpcCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmCrmDocumentEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblLevel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblAppliesTo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReference.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPart.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQuantity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReason.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // chkAutoInsert
            // 
            this.chkAutoInsert.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tableLayoutPanel1.SetColumnSpan(this.chkAutoInsert, 4);
            this.chkAutoInsert.Location = new System.Drawing.Point(73, 263);
            this.chkAutoInsert.Name = "chkAutoInsert";
            this.chkAutoInsert.Properties.Caption = "Automatically insert into declaration when this account is used";
            this.chkAutoInsert.Size = new System.Drawing.Size(445, 19);
            this.chkAutoInsert.TabIndex = 19;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(458, 369);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            // 
            // btnOk
            // 
            this.btnOk.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnOk.Location = new System.Drawing.Point(377, 369);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 2;
            this.btnOk.Text = "OK";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tableLayoutPanel1.ColumnCount = 5;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.lblDescription, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtDescription, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblCode, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.beCode, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.chkAutoInsert, 1, 11);
            this.tableLayoutPanel1.Controls.Add(this.dblLevel, 1, 9);
            this.tableLayoutPanel1.Controls.Add(this.lblLevel, 0, 9);
            this.tableLayoutPanel1.Controls.Add(this.dblAppliesTo, 1, 8);
            this.tableLayoutPanel1.Controls.Add(this.lblAppliesTo, 0, 8);
            this.tableLayoutPanel1.Controls.Add(this.lblStatus, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.beStatus, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblReference, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.txtReference, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.lblpart, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.txtPart, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.lblQuantity, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.txtQuantity, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.lblReason, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.txtReason, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.lblCpcCode, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.cboCpcCode, 1, 7);
            this.tableLayoutPanel1.Controls.Add(this.lblOptional, 3, 7);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(14, 60);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 14;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(521, 300);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // lblDescription
            // 
            this.lblDescription.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblDescription.Location = new System.Drawing.Point(10, 6);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(57, 13);
            this.lblDescription.TabIndex = 0;
            this.lblDescription.Text = "Description:";
            // 
            // lblCode
            // 
            this.lblCode.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblCode.Location = new System.Drawing.Point(38, 32);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(29, 13);
            this.lblCode.TabIndex = 2;
            this.lblCode.Text = "Code:";
            // 
            // beCode
            // 
            this.beCode.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tableLayoutPanel1.SetColumnSpan(this.beCode, 2);
            this.beCode.Location = new System.Drawing.Point(73, 29);
            this.beCode.Name = "beCode";
            this.beCode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.beCode.Size = new System.Drawing.Size(114, 20);
            this.beCode.TabIndex = 3;
            // 
            // lblLevel
            // 
            this.lblLevel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblLevel.Location = new System.Drawing.Point(38, 240);
            this.lblLevel.Name = "lblLevel";
            this.lblLevel.Size = new System.Drawing.Size(29, 13);
            this.lblLevel.TabIndex = 6;
            this.lblLevel.Text = "Level:";
            // 
            // lblAppliesTo
            // 
            this.lblAppliesTo.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblAppliesTo.Location = new System.Drawing.Point(14, 214);
            this.lblAppliesTo.Name = "lblAppliesTo";
            this.lblAppliesTo.Size = new System.Drawing.Size(53, 13);
            this.lblAppliesTo.TabIndex = 4;
            this.lblAppliesTo.Text = "Applies To:";
            // 
            // lblStatus
            // 
            this.lblStatus.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblStatus.Location = new System.Drawing.Point(32, 58);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(35, 13);
            this.lblStatus.TabIndex = 8;
            this.lblStatus.Text = "Status:";
            // 
            // beStatus
            // 
            this.beStatus.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tableLayoutPanel1.SetColumnSpan(this.beStatus, 2);
            this.beStatus.Location = new System.Drawing.Point(73, 55);
            this.beStatus.Name = "beStatus";
            this.beStatus.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.beStatus.Size = new System.Drawing.Size(114, 20);
            this.beStatus.TabIndex = 9;
            // 
            // lblReference
            // 
            this.lblReference.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblReference.Location = new System.Drawing.Point(13, 84);
            this.lblReference.Name = "lblReference";
            this.lblReference.Size = new System.Drawing.Size(54, 13);
            this.lblReference.TabIndex = 10;
            this.lblReference.Text = "Reference:";
            // 
            // lblpart
            // 
            this.lblpart.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblpart.Location = new System.Drawing.Point(43, 110);
            this.lblpart.Name = "lblpart";
            this.lblpart.Size = new System.Drawing.Size(24, 13);
            this.lblpart.TabIndex = 12;
            this.lblpart.Text = "Part:";
            // 
            // lblQuantity
            // 
            this.lblQuantity.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblQuantity.Location = new System.Drawing.Point(21, 136);
            this.lblQuantity.Name = "lblQuantity";
            this.lblQuantity.Size = new System.Drawing.Size(46, 13);
            this.lblQuantity.TabIndex = 14;
            this.lblQuantity.Text = "Quantity:";
            // 
            // lblReason
            // 
            this.lblReason.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblReason.Location = new System.Drawing.Point(27, 162);
            this.lblReason.Name = "lblReason";
            this.lblReason.Size = new System.Drawing.Size(40, 13);
            this.lblReason.TabIndex = 16;
            this.lblReason.Text = "Reason:";
            // 
            // lblCpcCode
            // 
            this.lblCpcCode.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblCpcCode.Location = new System.Drawing.Point(15, 188);
            this.lblCpcCode.Name = "lblCpcCode";
            this.lblCpcCode.Size = new System.Drawing.Size(52, 13);
            this.lblCpcCode.TabIndex = 19;
            this.lblCpcCode.Text = "CPC Code:";
            // 
            // cboCpcCode
            // 
            this.cboCpcCode.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tableLayoutPanel1.SetColumnSpan(this.cboCpcCode, 2);
            this.cboCpcCode.Location = new System.Drawing.Point(73, 185);
            this.cboCpcCode.Name = "cboCpcCode";
            this.cboCpcCode.Properties.AutoHeight = false;
            this.cboCpcCode.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.cboCpcCode.Properties.MaxLength = 7;
            this.rmpDocuments.SetRegExMask(this.cboCpcCode, "Cpc");
            this.cboCpcCode.Size = new System.Drawing.Size(114, 20);
            this.cboCpcCode.TabIndex = 18;
            this.cboCpcCode.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.OnCboCpcCodeEditValueChanging);
            // 
            // cbmCrmDocumentEditor
            // 
            this.cbmCrmDocumentEditor.BoundType = typeof(CYRETIX.Sequoia.BusinessObjectModel.CrmDocument);
            listConverter1.ListSource = null;
            this.cbmCrmDocumentEditor.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtDescription, typeof(CYRETIX.Sequoia.BusinessObjectModel.CrmDocument), "Description"));
            this.cbmCrmDocumentEditor.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.chkAutoInsert, typeof(CYRETIX.Sequoia.BusinessObjectModel.CrmDocument), "AutomaticAddToDeclaration"));
            this.cbmCrmDocumentEditor.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtReference, typeof(CYRETIX.Sequoia.BusinessObjectModel.CrmDocument), "Reference"));
            this.cbmCrmDocumentEditor.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtPart, typeof(CYRETIX.Sequoia.BusinessObjectModel.CrmDocument), "Part"));
            this.cbmCrmDocumentEditor.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtQuantity, typeof(CYRETIX.Sequoia.BusinessObjectModel.CrmDocument), "Quantity"));
            this.cbmCrmDocumentEditor.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtReason, typeof(CYRETIX.Sequoia.BusinessObjectModel.CrmDocument), "Reason"));
            this.cbmCrmDocumentEditor.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.cboCpcCode, typeof(CYRETIX.Sequoia.BusinessObjectModel.CrmDocument), "CpcCode", listConverter1));
            // 
            // lblOptional
            // 
            this.lblOptional.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblOptional.Location = new System.Drawing.Point(193, 188);
            this.lblOptional.Name = "lblOptional";
            this.lblOptional.Size = new System.Drawing.Size(48, 13);
            this.lblOptional.TabIndex = 20;
            this.lblOptional.Text = "(Optional)";
            // 
            // txtDescription
            // 
            this.txtDescription.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tableLayoutPanel1.SetColumnSpan(this.txtDescription, 4);
            this.txtDescription.EditMask = "";
            this.txtDescription.Location = new System.Drawing.Point(73, 3);
            this.txtDescription.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.SelectAllOnEnter = true;
            this.txtDescription.ShowPlaceHolders = true;
            this.txtDescription.Size = new System.Drawing.Size(445, 20);
            this.txtDescription.TabIndex = 1;
            this.txtDescription.TextBehavior.CueBannerText = null;
            this.txtDescription.TextBehavior.SelectAllOnEnter = true;
            this.txtDescription.UseMaskAsDisplayFormat = false;
            // 
            // dblLevel
            // 
            this.dblLevel.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tableLayoutPanel1.SetColumnSpan(this.dblLevel, 4);
            this.dblLevel.EditValue = "Level";
            this.dblLevel.Location = new System.Drawing.Point(70, 237);
            this.dblLevel.Margin = new System.Windows.Forms.Padding(0);
            this.dblLevel.Name = "dblLevel";
            this.dblLevel.Properties.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.dblLevel.Properties.Appearance.Options.UseBackColor = true;
            this.dblLevel.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dblLevel.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblLevel.Size = new System.Drawing.Size(451, 18);
            this.dblLevel.TabIndex = 7;
            this.dblLevel.TabStop = false;
            // 
            // dblAppliesTo
            // 
            this.dblAppliesTo.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tableLayoutPanel1.SetColumnSpan(this.dblAppliesTo, 4);
            this.dblAppliesTo.EditValue = "Applies To";
            this.dblAppliesTo.Location = new System.Drawing.Point(70, 211);
            this.dblAppliesTo.Margin = new System.Windows.Forms.Padding(0);
            this.dblAppliesTo.Name = "dblAppliesTo";
            this.dblAppliesTo.Properties.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.dblAppliesTo.Properties.Appearance.Options.UseBackColor = true;
            this.dblAppliesTo.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dblAppliesTo.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblAppliesTo.Size = new System.Drawing.Size(451, 18);
            this.dblAppliesTo.TabIndex = 19;
            this.dblAppliesTo.TabStop = false;
            // 
            // txtReference
            // 
            this.txtReference.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tableLayoutPanel1.SetColumnSpan(this.txtReference, 3);
            this.txtReference.EditMask = "[A-Z0-9 \\.,\\-\\(\\)\"/'\\+:=\\?!&%\\*;<>]{1,35}";
            this.txtReference.Location = new System.Drawing.Point(73, 81);
            this.txtReference.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtReference.Name = "txtReference";
            this.txtReference.Properties.Mask.EditMask = "[A-Z0-9 \\.,\\-\\(\\)\"/'\\+:=\\?!&%\\*;<>]{1,35}";
            this.txtReference.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtReference.Properties.Mask.ShowPlaceHolders = false;
            this.txtReference.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.rmpDocuments.SetRegExMask(this.txtReference, "DocumentReferenceText");
            this.txtReference.SelectAllOnEnter = true;
            this.txtReference.ShowPlaceHolders = false;
            this.txtReference.Size = new System.Drawing.Size(214, 20);
            this.txtReference.TabIndex = 11;
            this.txtReference.TextBehavior.CueBannerText = null;
            this.txtReference.TextBehavior.SelectAllOnEnter = true;
            this.txtReference.UseMaskAsDisplayFormat = true;
            // 
            // txtPart
            // 
            this.txtPart.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtPart.EditMask = "[A-Za-z0-9]{1,5}";
            this.txtPart.Location = new System.Drawing.Point(73, 107);
            this.txtPart.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtPart.Name = "txtPart";
            this.txtPart.Properties.Mask.EditMask = "[A-Za-z0-9]{1,5}";
            this.txtPart.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtPart.Properties.Mask.ShowPlaceHolders = false;
            this.txtPart.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.rmpDocuments.SetRegExMask(this.txtPart, "DocumentPart");
            this.txtPart.SelectAllOnEnter = true;
            this.txtPart.ShowPlaceHolders = false;
            this.txtPart.Size = new System.Drawing.Size(54, 20);
            this.txtPart.TabIndex = 13;
            this.txtPart.TextBehavior.CueBannerText = null;
            this.txtPart.TextBehavior.SelectAllOnEnter = true;
            this.txtPart.UseMaskAsDisplayFormat = true;
            // 
            // txtQuantity
            // 
            this.txtQuantity.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tableLayoutPanel1.SetColumnSpan(this.txtQuantity, 2);
            this.txtQuantity.EditMask = "[0-9]{1,11}(\\.[0-9]{1,3})?";
            this.txtQuantity.Location = new System.Drawing.Point(73, 133);
            this.txtQuantity.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtQuantity.Name = "txtQuantity";
            this.txtQuantity.Properties.Mask.EditMask = "[0-9]{1,11}(\\.[0-9]{1,3})?";
            this.txtQuantity.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtQuantity.Properties.Mask.ShowPlaceHolders = false;
            this.txtQuantity.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.rmpDocuments.SetRegExMask(this.txtQuantity, "DocumentQuantity");
            this.txtQuantity.SelectAllOnEnter = true;
            this.txtQuantity.ShowPlaceHolders = false;
            this.txtQuantity.Size = new System.Drawing.Size(114, 20);
            this.txtQuantity.TabIndex = 15;
            this.txtQuantity.TextBehavior.CueBannerText = null;
            this.txtQuantity.TextBehavior.SelectAllOnEnter = true;
            this.txtQuantity.UseMaskAsDisplayFormat = true;
            // 
            // txtReason
            // 
            this.txtReason.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tableLayoutPanel1.SetColumnSpan(this.txtReason, 4);
            this.txtReason.EditMask = "[A-Z0-9 \\.,\\-\\(\\)\"/'\\+:=\\?!&%\\*;<>]{1,70}";
            this.txtReason.Location = new System.Drawing.Point(73, 159);
            this.txtReason.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtReason.Name = "txtReason";
            this.txtReason.Properties.Mask.EditMask = "[A-Z0-9 \\.,\\-\\(\\)\"/'\\+:=\\?!&%\\*;<>]{1,70}";
            this.txtReason.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtReason.Properties.Mask.ShowPlaceHolders = false;
            this.txtReason.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.rmpDocuments.SetRegExMask(this.txtReason, "DocumentReasonText");
            this.txtReason.SelectAllOnEnter = true;
            this.txtReason.ShowPlaceHolders = false;
            this.txtReason.Size = new System.Drawing.Size(445, 20);
            this.txtReason.TabIndex = 17;
            this.txtReason.TextBehavior.CueBannerText = null;
            this.txtReason.TextBehavior.SelectAllOnEnter = true;
            this.txtReason.UseMaskAsDisplayFormat = true;
            // 
            // dialogTitleBar1
            // 
            this.dialogTitleBar1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.dialogTitleBar1.BackColor = System.Drawing.Color.FromArgb(102, 147, 207);
            this.dialogTitleBar1.Description = "Create or Edit Document/Certificate for this account";
            this.dialogTitleBar1.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dialogTitleBar1.Location = new System.Drawing.Point(0, 0);
            this.dialogTitleBar1.Margin = new System.Windows.Forms.Padding(4);
            this.dialogTitleBar1.Name = "dialogTitleBar1";
            this.dialogTitleBar1.Size = new System.Drawing.Size(547, 50);
            this.dialogTitleBar1.TabIndex = 0;
            this.dialogTitleBar1.Title = "Produced Document / Certificate Editor";
            // 
            // ProducedDocumentEditorView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.dialogTitleBar1);
            this.Name = "ProducedDocumentEditorView";
            this.Size = new System.Drawing.Size(547, 400);
            ((System.ComponentModel.ISupportInitialize)(this.chkAutoInsert.Properties)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.beCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.beStatus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboCpcCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmCrmDocumentEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblLevel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblAppliesTo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReference.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPart.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQuantity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReason.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private FensaFen.UI.WinForms.ControlBindingManager cbmCrmDocumentEditor;
        private CYRETIX.Sequoia.Controls.WinForms.DialogTitleBar dialogTitleBar1;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnOk;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.LabelControl lblDescription;
        private DevExpress.XtraEditors.LabelControl lblReason;
        private DevExpress.XtraEditors.LabelControl lblQuantity;
        private DevExpress.XtraEditors.LabelControl lblpart;
        private DevExpress.XtraEditors.LabelControl lblReference;
        private DevExpress.XtraEditors.LabelControl lblStatus;
        private DevExpress.XtraEditors.LabelControl lblCode;
        private DevExpress.XtraEditors.LabelControl lblLevel;
        private DevExpress.XtraEditors.LabelControl lblAppliesTo;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtDescription;
        private DevExpress.XtraEditors.ButtonEdit beCode;
        private DevExpress.XtraEditors.ButtonEdit beStatus;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtReference;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtPart;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtQuantity;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtReason;
        private DevExpress.XtraEditors.CheckEdit chkAutoInsert;
        private CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel dblAppliesTo;
        private CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel dblLevel;
        private CYRETIX.Sequoia.Controls.WinForms.ExtenderProviders.RegExMaskExtenderProvider rmpDocuments;
        private DevExpress.XtraEditors.LabelControl lblCpcCode;
        private DevExpress.XtraEditors.ComboBoxEdit cboCpcCode;
        private DevExpress.XtraEditors.LabelControl lblOptional;
    }
}
