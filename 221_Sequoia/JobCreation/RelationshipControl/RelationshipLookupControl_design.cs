/*
 * Lays out the control. A four-column table holds the labels and the uppercase 20-character masked
 * boxes, above a borderless popup edit that fills the control. The key, focus, text, validation
 * and popup events are wired to handlers here.
 */
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace CYRETIX.Sequoia.Client.Job.JobCreation.RelationshipControl
{
    public partial class RelationshipLookupControl : XtraUserControl, IRelationshipLookupControl
    {
        private IContainer components;
        private TableLayoutPanel tlpControlLayout;
        private Label lblConsignor;
        private Label lblConsignee;
        private MaskedTextBox txtConsignee;
        private PopupContainerEdit pucDropDownControl;
        private MaskedTextBox txtConsignor;

        private void InitializeComponent()
        {
            this.tlpControlLayout = new TableLayoutPanel();
            this.txtConsignor = new MaskedTextBox();
            this.lblConsignor = new Label();
            this.lblConsignee = new Label();
            this.txtConsignee = new MaskedTextBox();
            this.pucDropDownControl = new PopupContainerEdit();
            this.tlpControlLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pucDropDownControl.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tlpControlLayout
            // 
            this.tlpControlLayout.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom)
                                                            | AnchorStyles.Left)
                                                           | AnchorStyles.Right));
            this.tlpControlLayout.ColumnCount = 4;
            this.tlpControlLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 75F));
            this.tlpControlLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tlpControlLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 75F));
            this.tlpControlLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tlpControlLayout.Controls.Add(this.txtConsignor, 1, 0);
            this.tlpControlLayout.Controls.Add(this.lblConsignor, 0, 0);
            this.tlpControlLayout.Controls.Add(this.lblConsignee, 2, 0);
            this.tlpControlLayout.Controls.Add(this.txtConsignee, 3, 0);
            this.tlpControlLayout.Location = new System.Drawing.Point(0, 0);
            this.tlpControlLayout.Name = "tlpControlLayout";
            this.tlpControlLayout.RowCount = 1;
            this.tlpControlLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tlpControlLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            this.tlpControlLayout.Size = new System.Drawing.Size(470, 28);
            this.tlpControlLayout.TabIndex = 0;
            // 
            // txtConsignor
            // 
            this.txtConsignor.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            this.txtConsignor.BorderStyle = BorderStyle.None;
            this.txtConsignor.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F,
                                                             System.Drawing.FontStyle.Regular,
                                                             System.Drawing.GraphicsUnit.Point,
                                                             ((byte)(0)));
            this.txtConsignor.Location = new System.Drawing.Point(75, 4);
            this.txtConsignor.Margin = new Padding(0);
            this.txtConsignor.Mask = ">AAAAAAAAAAAAAAAAAAAA";
            this.txtConsignor.Name = "txtConsignor";
            this.txtConsignor.Size = new System.Drawing.Size(160, 19);
            this.txtConsignor.TabIndex = 1;
            this.txtConsignor.TextChanged += this.OnTxtConsignorTextChanged;
            this.txtConsignor.Enter += this.OnMaskedTextBoxEnter;
            this.txtConsignor.KeyDown += this.OnMaskBoxKeyDown;
            this.txtConsignor.KeyPress += this.OnMaskedTextBoxKeyPress;
            this.txtConsignor.Validating += this.OnTxtConsignorValidating;
            // 
            // lblConsignor
            // 
            this.lblConsignor.Anchor = AnchorStyles.Right;
            this.lblConsignor.AutoSize = true;
            this.lblConsignor.ForeColor = System.Drawing.Color.DimGray;
            this.lblConsignor.Location = new System.Drawing.Point(13, 7);
            this.lblConsignor.Name = "lblConsignor";
            this.lblConsignor.Size = new System.Drawing.Size(59, 13);
            this.lblConsignor.TabIndex = 0;
            this.lblConsignor.Text = "Consignor:";
            // 
            // lblConsignee
            // 
            this.lblConsignee.Anchor = AnchorStyles.Right;
            this.lblConsignee.AutoSize = true;
            this.lblConsignee.ForeColor = System.Drawing.Color.DimGray;
            this.lblConsignee.Location = new System.Drawing.Point(246, 7);
            this.lblConsignee.Name = "lblConsignee";
            this.lblConsignee.Size = new System.Drawing.Size(61, 13);
            this.lblConsignee.TabIndex = 2;
            this.lblConsignee.Text = "Consignee:";
            // 
            // txtConsignee
            // 
            this.txtConsignee.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            this.txtConsignee.BorderStyle = BorderStyle.None;
            this.txtConsignee.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F,
                                                             System.Drawing.FontStyle.Regular,
                                                             System.Drawing.GraphicsUnit.Point,
                                                             ((byte)(0)));
            this.txtConsignee.Location = new System.Drawing.Point(310, 4);
            this.txtConsignee.Margin = new Padding(0);
            this.txtConsignee.Mask = ">AAAAAAAAAAAAAAAAAAAA";
            this.txtConsignee.Name = "txtConsignee";
            this.txtConsignee.Size = new System.Drawing.Size(160, 19);
            this.txtConsignee.TabIndex = 3;
            this.txtConsignee.TextChanged += this.OnTxtConsigneeTextChanged;
            this.txtConsignee.Enter += this.OnMaskedTextBoxEnter;
            this.txtConsignee.KeyDown += this.OnMaskBoxKeyDown;
            this.txtConsignee.KeyPress += this.OnMaskedTextBoxKeyPress;
            this.txtConsignee.Validating += this.OnTxtConsigneeValidating;
            // 
            // pucDropDownControl
            // 
            this.pucDropDownControl.Dock = DockStyle.Fill;
            this.pucDropDownControl.Location = new System.Drawing.Point(0, 0);
            this.pucDropDownControl.Name = "pucDropDownControl";
            this.pucDropDownControl.Properties.ActionButtonIndex = 1;
            this.pucDropDownControl.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif",
                                                                                          12F,
                                                                                          System.Drawing.FontStyle.
                                                                                              Regular,
                                                                                          System.Drawing.GraphicsUnit.
                                                                                              Point,
                                                                                          ((byte)(0)));
            this.pucDropDownControl.Properties.Appearance.Options.UseFont = true;
            this.pucDropDownControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pucDropDownControl.Properties.Buttons.AddRange(new[]
                    {
                        new EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus),
                        new EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
                    });
            this.pucDropDownControl.Size = new System.Drawing.Size(500, 24);
            this.pucDropDownControl.TabIndex = 1;
            this.pucDropDownControl.TabStop = false;
            this.pucDropDownControl.Popup += this.OnPopup;
            this.pucDropDownControl.QueryPopUp += this.OnQueryPopUp;
            this.pucDropDownControl.ButtonPressed += this.OnDropdownButtonPressed;
            // 
            // RelationshipLookupControl
            // 
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = BorderStyle.FixedSingle;
            this.Controls.Add(this.tlpControlLayout);
            this.Controls.Add(this.pucDropDownControl);
            this.Name = "RelationshipLookupControl";
            this.Size = new System.Drawing.Size(500, 26);
            this.tlpControlLayout.ResumeLayout(false);
            this.tlpControlLayout.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pucDropDownControl.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
