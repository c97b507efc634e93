using System.Drawing;
using System.Windows.Forms;
using CYRETIX.Sequoia.Controls.WinForms;
using DevExpress.XtraEditors;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.DeclarationControls.RequestDeletionDialog
{
    public partial class RequestDeletionDialogView
    {
        private DialogTitleBar dtbRequestDeletion;
        private SimpleButton btnOk;
        private RadioGroup rgDeleteQuestion;
        private TableLayoutPanel tableLayoutPanel1;
        private Label lblReasonForDeletion;
        private Label lblMrnOtherDeclaration;
        private Label lblQuestion;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtSupersedingMovementReferenceNumber;
        private DevExpress.XtraEditors.MemoEdit meReasonForDeletion;
        private DevExpress.XtraEditors.SimpleButton btnCancel;

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.dtbRequestDeletion = new CYRETIX.Sequoia.Controls.WinForms.DialogTitleBar();
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.rgDeleteQuestion = new DevExpress.XtraEditors.RadioGroup();
            this.lblQuestion = new System.Windows.Forms.Label();
            this.lblMrnOtherDeclaration = new System.Windows.Forms.Label();
            this.lblReasonForDeletion = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.txtSupersedingMovementReferenceNumber = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.meReasonForDeletion = new DevExpress.XtraEditors.MemoEdit();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.rgDeleteQuestion.Properties)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSupersedingMovementReferenceNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.meReasonForDeletion.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // dtbRequestDeletion
            // 
            this.dtbRequestDeletion.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dtbRequestDeletion.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
            this.dtbRequestDeletion.Description = "QUASALIX require a reason for this declaration deletion request";
            this.dtbRequestDeletion.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtbRequestDeletion.Location = new System.Drawing.Point(0, 0);
            this.dtbRequestDeletion.Margin = new System.Windows.Forms.Padding(4);
            this.dtbRequestDeletion.Name = "dtbRequestDeletion";
            this.dtbRequestDeletion.Size = new System.Drawing.Size(502, 52);
            this.dtbRequestDeletion.TabIndex = 0;
            this.dtbRequestDeletion.Title = "Reason for deletion";
            this.dtbRequestDeletion.UseWaitCursor = true;
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Enabled = false;
            this.btnOk.Location = new System.Drawing.Point(304, 205);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(100, 23);
            this.btnOk.TabIndex = 2;
            this.btnOk.Text = "Request Deletion";
            this.btnOk.Click += new System.EventHandler(this.OnRequestDeletionButtonClick);
            // 
            // rgDeleteQuestion
            // 
            this.rgDeleteQuestion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.rgDeleteQuestion.Location = new System.Drawing.Point(163, 33);
            this.rgDeleteQuestion.Name = "rgDeleteQuestion";
            this.rgDeleteQuestion.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.rgDeleteQuestion.Properties.Appearance.Options.UseBackColor = true;
            this.rgDeleteQuestion.Properties.Appearance.Options.UseTextOptions = true;
            this.rgDeleteQuestion.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.rgDeleteQuestion.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.rgDeleteQuestion.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(false, "No"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(true, "Yes")});
            this.rgDeleteQuestion.Size = new System.Drawing.Size(143, 21);
            this.rgDeleteQuestion.TabIndex = 1;
            this.rgDeleteQuestion.SelectedIndexChanged += new System.EventHandler(this.OnSelectedCheckBoxChanged);
            // 
            // lblQuestion
            // 
            this.lblQuestion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblQuestion.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.lblQuestion, 5);
            this.lblQuestion.Location = new System.Drawing.Point(3, 2);
            this.lblQuestion.Name = "lblQuestion";
            this.lblQuestion.Size = new System.Drawing.Size(468, 26);
            this.lblQuestion.TabIndex = 0;
            this.lblQuestion.Text = "Has this Declaration been superseded \r\nby another accepted Declaration?";
            this.lblQuestion.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblMrnOtherDeclaration
            // 
            this.lblMrnOtherDeclaration.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
            this.lblMrnOtherDeclaration.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.lblMrnOtherDeclaration, 2);
            this.lblMrnOtherDeclaration.Location = new System.Drawing.Point(8, 119);
            this.lblMrnOtherDeclaration.Name = "lblMrnOtherDeclaration";
            this.lblMrnOtherDeclaration.Size = new System.Drawing.Size(149, 13);
            this.lblMrnOtherDeclaration.TabIndex = 4;
            this.lblMrnOtherDeclaration.Text = "MRN of the other Declaration:";
            this.lblMrnOtherDeclaration.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblReasonForDeletion
            // 
            this.lblReasonForDeletion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
            this.lblReasonForDeletion.AutoSize = true;
            this.lblReasonForDeletion.Location = new System.Drawing.Point(11, 64);
            this.lblReasonForDeletion.Name = "lblReasonForDeletion";
            this.lblReasonForDeletion.Size = new System.Drawing.Size(102, 13);
            this.lblReasonForDeletion.TabIndex = 2;
            this.lblReasonForDeletion.Text = "Reason for deletion:";
            this.lblReasonForDeletion.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.ColumnCount = 5;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 116F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 44F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 149F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 133F));
            this.tableLayoutPanel1.Controls.Add(this.lblReasonForDeletion, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblMrnOtherDeclaration, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.txtSupersedingMovementReferenceNumber, 2, 4);
            this.tableLayoutPanel1.Controls.Add(this.meReasonForDeletion, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblQuestion, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.rgDeleteQuestion, 2, 1);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(14, 60);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(474, 140);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // txtSupersedingMovementReferenceNumber
            // 
            this.txtSupersedingMovementReferenceNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.SetColumnSpan(this.txtSupersedingMovementReferenceNumber, 3);
            this.txtSupersedingMovementReferenceNumber.EditMask = "";
            this.txtSupersedingMovementReferenceNumber.Location = new System.Drawing.Point(163, 115);
            this.txtSupersedingMovementReferenceNumber.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtSupersedingMovementReferenceNumber.Name = "txtSupersedingMovementReferenceNumber";
            this.txtSupersedingMovementReferenceNumber.Properties.Appearance.Options.UseTextOptions = true;
            this.txtSupersedingMovementReferenceNumber.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtSupersedingMovementReferenceNumber.Properties.Mask.ShowPlaceHolders = false;
            this.txtSupersedingMovementReferenceNumber.Properties.MaxLength = 35;
            this.txtSupersedingMovementReferenceNumber.Properties.ReadOnly = true;
            this.txtSupersedingMovementReferenceNumber.SelectAllOnEnter = true;
            this.txtSupersedingMovementReferenceNumber.ShowPlaceHolders = false;
            this.txtSupersedingMovementReferenceNumber.Size = new System.Drawing.Size(308, 20);
            this.txtSupersedingMovementReferenceNumber.TabIndex = 5;
            this.txtSupersedingMovementReferenceNumber.Tag = "4/9";
            this.txtSupersedingMovementReferenceNumber.TextBehavior.CueBannerText = null;
            this.txtSupersedingMovementReferenceNumber.TextBehavior.SelectAllOnEnter = true;
            this.txtSupersedingMovementReferenceNumber.UseMaskAsDisplayFormat = false;
            this.txtSupersedingMovementReferenceNumber.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.OnTextChanging);
            // 
            // meReasonForDeletion
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.meReasonForDeletion, 4);
            this.meReasonForDeletion.Location = new System.Drawing.Point(119, 60);
            this.meReasonForDeletion.Name = "meReasonForDeletion";
            this.meReasonForDeletion.Properties.ReadOnly = true;
            this.tableLayoutPanel1.SetRowSpan(this.meReasonForDeletion, 2);
            this.meReasonForDeletion.Size = new System.Drawing.Size(352, 48);
            this.meReasonForDeletion.TabIndex = 3;
            this.meReasonForDeletion.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.OnTextChanging);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(412, 205);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            // 
            // RequestDeletionDialogView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.dtbRequestDeletion);
            this.Name = "RequestDeletionDialogView";
            this.Size = new System.Drawing.Size(502, 235);
            ((System.ComponentModel.ISupportInitialize)(this.rgDeleteQuestion.Properties)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSupersedingMovementReferenceNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.meReasonForDeletion.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
