/*
 * A WinForms user control that edits one commodity measure document: status, units, reference,
 * quantity, issuing authority, reason and validity date. The presenter first hands itself in
 * through SetPresenter, which ties its status lookup command to the status editor, and then passes
 * the view object to SetBindingSource, which binds each editor to a property of that object.
 * HostClosed undoes the command ties that SetPresenter made. Input masks restrict what the user
 * can type; for example, units allow 1 to 4 capital letters or digits.
 */
namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.CommodityDocumentSelection
{
    using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts;
    using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
    using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
    using CYRETIX.Sequoia.Controls.WinForms.CommandBinders;

    using System.ComponentModel;
    using System.Windows.Forms;

    public class CommodityDocumentTabControl : UserControl, ICommodityDocumentTabControl
    {
        private ICommodityDocumentTabPresenter m_Presenter;

        #region Controls

        private IContainer components;
        private TableLayoutPanel tlpPanel;
        private DevExpress.XtraEditors.LabelControl lblStatus;
        private DevExpress.XtraEditors.TextEdit txtReference;
        private DevExpress.XtraEditors.LabelControl lblReference;
        private DevExpress.XtraEditors.LabelControl lblUnits;
        private DevExpress.XtraEditors.ButtonEdit beStatus;
        private DevExpress.XtraEditors.TextEdit txtUnits;
        private DevExpress.XtraEditors.LabelControl lblIssuingAuthority;
        private DevExpress.XtraEditors.LabelControl lblReason;
        private DevExpress.XtraEditors.TextEdit txtIssuingAuthority;
        private DevExpress.XtraEditors.TextEdit txtReason;
        private DevExpress.XtraEditors.LabelControl lblQuantity;
        private DevExpress.XtraEditors.TextEdit txtQuantity;
        private DevExpress.XtraEditors.LabelControl lblValidityDate;
        private DevExpress.XtraEditors.DateEdit dtpValidityDate;
        #endregion Controls

        public CommodityDocumentTabControl()
        {
            InitializeComponent();
        }

        public CommodityMeasureDocumentViewObject ViewObject { get; private set; }

        /// <summary>
        /// Binds each editor's EditValue to the view object property of the same meaning. The
        /// three-argument overloads keep the WinForms defaults, so values are written back when the
        /// editor validates.
        /// </summary>
        public void SetBindingSource(CommodityMeasureDocumentViewObject viewObject)
        {
            ViewObject = viewObject;

            // The status writes back on every change rather than on leaving the editor, so the
            // view object holds the typed code as soon as it changes.
            beStatus.DataBindings.Add("EditValue", ViewObject, "DocumentStatus", false, DataSourceUpdateMode.OnPropertyChanged);
            txtUnits.DataBindings.Add("EditValue", ViewObject, "Units");
            txtReference.DataBindings.Add("EditValue", ViewObject, "Reference");
            // Formatting is enabled because quantity's mask allows up to 16 digits with at most 6
            // after the point, for example 12.345 or 1234567890.123456.
            txtQuantity.DataBindings.Add("EditValue", ViewObject, "Quantity", true, DataSourceUpdateMode.OnValidation);
            txtIssuingAuthority.DataBindings.Add("EditValue", ViewObject, "IssuingAuthority");
            txtReason.DataBindings.Add("EditValue", ViewObject, "Reason");
            dtpValidityDate.DataBindings.Add("EditValue", ViewObject, "ValidityDate", true, DataSourceUpdateMode.OnValidation);
        }

        /// <summary>
        /// SetPresenter reads LookupStatusCommand at once, so the presenter must have created the
        /// command before calling this.
        /// </summary>
        public void SetPresenter(ICommodityDocumentTabPresenter presenter)
        {
            m_Presenter = presenter;

            // Both the button click and the lookup key press run the same command.
            ButtonEditButtonClickedCommandBinder.Bind(m_Presenter.LookupStatusCommand, beStatus);
            ButtonEditLookupKeyPressCommandBinder.Bind(m_Presenter.LookupStatusCommand, beStatus);
        }
        
        /// <summary>
        /// Wired to txtQuantity.Validating in InitializeComponent, before any binding exists. Event
        /// handlers run in the order they were added, so this handler runs before the binding
        /// writes the value back. A blank quantity therefore reaches the view object as null rather
        /// than as an empty string.
        /// </summary>
        private void OnQuantityValidating(object sender, CancelEventArgs e)
        {
            if (!(sender is DevExpress.XtraEditors.TextEdit txt))
            {
                return;
            }

            if (string.IsNullOrEmpty(txt.Text))
            {
                txt.EditValue = null;
            }
        }

        /// <summary>
        /// Removes the two binders added in SetPresenter from beStatus.
        /// </summary>
        public void HostClosed()
        {
            ButtonEditButtonClickedCommandBinder.Unbind(beStatus);
            ButtonEditLookupKeyPressCommandBinder.Unbind(beStatus);
        }

        #region Component Designer generated code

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
            this.tlpPanel = new System.Windows.Forms.TableLayoutPanel();
            this.dtpValidityDate = new DevExpress.XtraEditors.DateEdit();
            this.txtReference = new DevExpress.XtraEditors.TextEdit();
            this.lblReference = new DevExpress.XtraEditors.LabelControl();
            this.lblStatus = new DevExpress.XtraEditors.LabelControl();
            this.lblUnits = new DevExpress.XtraEditors.LabelControl();
            this.beStatus = new DevExpress.XtraEditors.ButtonEdit();
            this.txtUnits = new DevExpress.XtraEditors.TextEdit();
            this.lblIssuingAuthority = new DevExpress.XtraEditors.LabelControl();
            this.lblReason = new DevExpress.XtraEditors.LabelControl();
            this.txtIssuingAuthority = new DevExpress.XtraEditors.TextEdit();
            this.txtReason = new DevExpress.XtraEditors.TextEdit();
            this.lblQuantity = new DevExpress.XtraEditors.LabelControl();
            this.txtQuantity = new DevExpress.XtraEditors.TextEdit();
            this.lblValidityDate = new DevExpress.XtraEditors.LabelControl();
            this.tlpPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtpValidityDate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpValidityDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReference.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.beStatus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUnits.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIssuingAuthority.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReason.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQuantity.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tlpPanel
            // 
            this.tlpPanel.ColumnCount = 7;
            this.tlpPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tlpPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 52F));
            this.tlpPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 55F));
            this.tlpPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 67F));
            this.tlpPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 74F));
            this.tlpPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 106F));
            this.tlpPanel.Controls.Add(this.dtpValidityDate, 6, 1);
            this.tlpPanel.Controls.Add(this.txtReference, 4, 0);
            this.tlpPanel.Controls.Add(this.lblReference, 3, 0);
            this.tlpPanel.Controls.Add(this.lblStatus, 0, 0);
            this.tlpPanel.Controls.Add(this.lblUnits, 0, 1);
            this.tlpPanel.Controls.Add(this.beStatus, 1, 0);
            this.tlpPanel.Controls.Add(this.txtUnits, 1, 1);
            this.tlpPanel.Controls.Add(this.lblIssuingAuthority, 0, 2);
            this.tlpPanel.Controls.Add(this.lblReason, 0, 3);
            this.tlpPanel.Controls.Add(this.txtIssuingAuthority, 2, 2);
            this.tlpPanel.Controls.Add(this.txtReason, 2, 3);
            this.tlpPanel.Controls.Add(this.lblQuantity, 3, 1);
            this.tlpPanel.Controls.Add(this.txtQuantity, 4, 1);
            this.tlpPanel.Controls.Add(this.lblValidityDate, 5, 1);
            this.tlpPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpPanel.Location = new System.Drawing.Point(0, 0);
            this.tlpPanel.Name = "tlpPanel";
            this.tlpPanel.RowCount = 5;
            this.tlpPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpPanel.Size = new System.Drawing.Size(691, 108);
            this.tlpPanel.TabIndex = 0;
            // 
            // dtpValidityDate
            // 
            this.dtpValidityDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dtpValidityDate.EditValue = null;
            this.dtpValidityDate.Location = new System.Drawing.Point(588, 30);
            this.dtpValidityDate.Name = "dtpValidityDate";
            this.dtpValidityDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtpValidityDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtpValidityDate.Size = new System.Drawing.Size(100, 20);
            this.dtpValidityDate.TabIndex = 9;
            // 
            // txtReference
            // 
            this.txtReference.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpPanel.SetColumnSpan(this.txtReference, 3);
            this.txtReference.Location = new System.Drawing.Point(222, 3);
            this.txtReference.Name = "txtReference";
            this.txtReference.Properties.Mask.EditMask = "[A-Z0-9 \\.,\\-\\(\\)/\'\\+:=\\?\\{\\}\\[\\]!£\\$@|~^_#&%\\*;<>]{1,35}";
            this.txtReference.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtReference.Properties.Mask.ShowPlaceHolders = false;
            this.txtReference.Size = new System.Drawing.Size(466, 20);
            this.txtReference.TabIndex = 3;
            // 
            // lblReference
            // 
            this.lblReference.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblReference.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblReference.Location = new System.Drawing.Point(162, 7);
            this.lblReference.Name = "lblReference";
            this.lblReference.Size = new System.Drawing.Size(54, 13);
            this.lblReference.TabIndex = 2;
            this.lblReference.Text = "Reference:";
            // 
            // lblStatus
            // 
            this.lblStatus.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblStatus.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblStatus.Location = new System.Drawing.Point(7, 7);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(35, 13);
            this.lblStatus.TabIndex = 0;
            this.lblStatus.Text = "Status:";
            // 
            // lblUnits
            // 
            this.lblUnits.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblUnits.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblUnits.Location = new System.Drawing.Point(14, 34);
            this.lblUnits.Name = "lblUnits";
            this.lblUnits.Size = new System.Drawing.Size(28, 13);
            this.lblUnits.TabIndex = 4;
            this.lblUnits.Text = "Units:";
            // 
            // beStatus
            // 
            this.beStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpPanel.SetColumnSpan(this.beStatus, 2);
            this.beStatus.Location = new System.Drawing.Point(48, 3);
            this.beStatus.Name = "beStatus";
            this.beStatus.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.beStatus.Properties.Mask.EditMask = "[A-Z]{2}";
            this.beStatus.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.beStatus.Properties.Mask.ShowPlaceHolders = false;
            this.beStatus.Size = new System.Drawing.Size(101, 20);
            this.beStatus.TabIndex = 1;
            // 
            // txtUnits
            // 
            this.txtUnits.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpPanel.SetColumnSpan(this.txtUnits, 2);
            this.txtUnits.Location = new System.Drawing.Point(48, 30);
            this.txtUnits.Name = "txtUnits";
            this.txtUnits.Properties.Mask.EditMask = "[A-Z0-9]{1,4}";
            this.txtUnits.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtUnits.Properties.Mask.ShowPlaceHolders = false;
            this.txtUnits.Size = new System.Drawing.Size(101, 20);
            this.txtUnits.TabIndex = 5;
            // 
            // lblIssuingAuthority
            // 
            this.lblIssuingAuthority.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblIssuingAuthority.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.tlpPanel.SetColumnSpan(this.lblIssuingAuthority, 2);
            this.lblIssuingAuthority.Location = new System.Drawing.Point(8, 61);
            this.lblIssuingAuthority.Name = "lblIssuingAuthority";
            this.lblIssuingAuthority.Size = new System.Drawing.Size(86, 13);
            this.lblIssuingAuthority.TabIndex = 10;
            this.lblIssuingAuthority.Text = "Issuing Authority:";
            // 
            // lblReason
            // 
            this.lblReason.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblReason.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.tlpPanel.SetColumnSpan(this.lblReason, 2);
            this.lblReason.Location = new System.Drawing.Point(54, 88);
            this.lblReason.Name = "lblReason";
            this.lblReason.Size = new System.Drawing.Size(40, 13);
            this.lblReason.TabIndex = 12;
            this.lblReason.Text = "Reason:";
            // 
            // txtIssuingAuthority
            // 
            this.txtIssuingAuthority.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpPanel.SetColumnSpan(this.txtIssuingAuthority, 5);
            this.txtIssuingAuthority.Location = new System.Drawing.Point(100, 57);
            this.txtIssuingAuthority.Name = "txtIssuingAuthority";
            this.txtIssuingAuthority.Properties.Mask.EditMask = "[A-Z0-9 \\.,\\-\\(\\)/\'\\+:=\\?\\{\\}\\[\\]!£\\$@|~^_#&%\\*;<>]{1,70}";
            this.txtIssuingAuthority.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtIssuingAuthority.Properties.Mask.ShowPlaceHolders = false;
            this.txtIssuingAuthority.Size = new System.Drawing.Size(588, 20);
            this.txtIssuingAuthority.TabIndex = 11;
            // 
            // txtReason
            // 
            this.txtReason.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpPanel.SetColumnSpan(this.txtReason, 5);
            this.txtReason.Location = new System.Drawing.Point(100, 84);
            this.txtReason.Name = "txtReason";
            this.txtReason.Properties.Mask.EditMask = "[A-Z0-9 \\.,\\-\\(\\)/\'\\+:=\\?\\{\\}\\[\\]!£\\$@|~^_#&%\\*;<>]{1,35}";
            this.txtReason.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtReason.Properties.Mask.ShowPlaceHolders = false;
            this.txtReason.Size = new System.Drawing.Size(588, 20);
            this.txtReason.TabIndex = 13;
            // 
            // lblQuantity
            // 
            this.lblQuantity.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblQuantity.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblQuantity.Location = new System.Drawing.Point(170, 34);
            this.lblQuantity.Name = "lblQuantity";
            this.lblQuantity.Size = new System.Drawing.Size(46, 13);
            this.lblQuantity.TabIndex = 6;
            this.lblQuantity.Text = "Quantity:";
            // 
            // txtQuantity
            // 
            this.txtQuantity.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtQuantity.Location = new System.Drawing.Point(222, 30);
            this.txtQuantity.Name = "txtQuantity";
            this.txtQuantity.Properties.Mask.EditMask = "[0-9]{0,16}|[0-9]{0,15}\\.[0-9]|[0-9]{0,14}\\.[0-9]{2}|[0-9]{0,13}\\.[0-9]{3}|[0-9]{" +
                "0,12}\\.[0-9]{4}|[0-9]{0,11}\\.[0-9]{5}|[0-9]{0,10}\\.[0-9]{6}";
            this.txtQuantity.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtQuantity.Properties.Mask.ShowPlaceHolders = false;
            this.txtQuantity.Size = new System.Drawing.Size(286, 20);
            this.txtQuantity.TabIndex = 7;
            this.txtQuantity.Validating += OnQuantityValidating;
            // 
            // lblValidityDate
            // 
            this.lblValidityDate.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblValidityDate.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblValidityDate.Location = new System.Drawing.Point(518, 34);
            this.lblValidityDate.Name = "lblValidityDate";
            this.lblValidityDate.Size = new System.Drawing.Size(64, 13);
            this.lblValidityDate.TabIndex = 8;
            this.lblValidityDate.Text = "Validity Date:";
            // 
            // CommodityDocumentTabControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tlpPanel);
            this.Name = "CommodityDocumentTabControl";
            this.Size = new System.Drawing.Size(691, 108);
            this.tlpPanel.ResumeLayout(false);
            this.tlpPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtpValidityDate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpValidityDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReference.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.beStatus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUnits.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIssuingAuthority.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReason.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQuantity.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
