using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Mask;

namespace CYRETIX.Sequoia.Client.Customs.UK.DeclarationEditor
{
    partial class DeclarationUcrCreationForm
    {
        private System.ComponentModel.IContainer components = null;
        
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            tblDeclarationUcrCreation = new System.Windows.Forms.TableLayoutPanel();
            txtDeclnUcr = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            btnCancel = new DevExpress.XtraEditors.SimpleButton();
            rgDeclarationUcrCreationMode = new DevExpress.XtraEditors.RadioGroup();
            btnOk = new DevExpress.XtraEditors.SimpleButton();
            lblReference = new DevExpress.XtraEditors.LabelControl();
            dtbDeclarationUcrCreation = new CYRETIX.Sequoia.Controls.WinForms.DialogTitleBar();
            tblDeclarationUcrCreation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(txtDeclnUcr.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(rgDeclarationUcrCreationMode.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tblDeclarationUcrCreation
            // 
            tblDeclarationUcrCreation.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            tblDeclarationUcrCreation.ColumnCount = 4;
            tblDeclarationUcrCreation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 98F));
            tblDeclarationUcrCreation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tblDeclarationUcrCreation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            tblDeclarationUcrCreation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            tblDeclarationUcrCreation.Controls.Add(this.txtDeclnUcr, 1, 0);
            tblDeclarationUcrCreation.Controls.Add(rgDeclarationUcrCreationMode, 1, 1);
            tblDeclarationUcrCreation.Controls.Add(lblReference, 0, 0);
            tblDeclarationUcrCreation.Location = new System.Drawing.Point(14, 60);
            tblDeclarationUcrCreation.Name = "tblDeclarationUcrCreation";
            tblDeclarationUcrCreation.RowCount = 2;
            tblDeclarationUcrCreation.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            tblDeclarationUcrCreation.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 81F));
            tblDeclarationUcrCreation.Size = new System.Drawing.Size(445, 108);
            tblDeclarationUcrCreation.TabIndex = 3;
            // 
            // txtDeclnUcr
            // 
            txtDeclnUcr.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            tblDeclarationUcrCreation.SetColumnSpan(this.txtDeclnUcr, 3);
            txtDeclnUcr.EditMask = "[A-Z0-9]{1,14}";
            txtDeclnUcr.Location = new System.Drawing.Point(101, 3);
            txtDeclnUcr.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            txtDeclnUcr.Name = "txtDeclnUcr";
            txtDeclnUcr.Properties.Mask.EditMask = "[A-Z0-9]{1,14}";
            txtDeclnUcr.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            txtDeclnUcr.Properties.Mask.ShowPlaceHolders = false;
            txtDeclnUcr.Properties.Mask.UseMaskAsDisplayFormat = true;
            txtDeclnUcr.SelectAllOnEnter = true;
            txtDeclnUcr.ShowPlaceHolders = false;
            txtDeclnUcr.Size = new System.Drawing.Size(341, 20);
            txtDeclnUcr.TabIndex = 41;
            txtDeclnUcr.TextBehavior.CueBannerText = null;
            txtDeclnUcr.TextBehavior.SelectAllOnEnter = true;
            txtDeclnUcr.UseMaskAsDisplayFormat = true;
            // 
            // btnCancel
            // 
            btnCancel.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            btnCancel.Location = new System.Drawing.Point(384, 176);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(75, 23);
            btnCancel.TabIndex = 2;
            btnCancel.Text = "Cancel";
            // 
            // rgDeclarationUcrCreationMode
            // 
            tblDeclarationUcrCreation.SetColumnSpan(rgDeclarationUcrCreationMode, 3);
            rgDeclarationUcrCreationMode.EditValue = "rgItemReference";
            rgDeclarationUcrCreationMode.Location = new System.Drawing.Point(101, 30);
            rgDeclarationUcrCreationMode.Name = "rgDeclarationUcrCreationMode";
            rgDeclarationUcrCreationMode.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            rgDeclarationUcrCreationMode.Properties.Appearance.Options.UseBackColor = true;
            rgDeclarationUcrCreationMode.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            rgDeclarationUcrCreationMode.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem("rgItemReference", "Consignor's Reference"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("rgItemUseReferenceFromBox07", "Use reference from box 07"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("rgItemUseDeclarantsEoriNumber", "Use declarant\'s EORI number instead")});
            rgDeclarationUcrCreationMode.Size = new System.Drawing.Size(210, 68);
            rgDeclarationUcrCreationMode.TabIndex = 48;
            rgDeclarationUcrCreationMode.SelectedIndexChanged += new System.EventHandler(rgDeclarationUcrCreationMode_OnSelectedIndexChanged);
            // 
            // btnOk
            // 
            btnOk.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            btnOk.Location = new System.Drawing.Point(303, 176);
            btnOk.Name = "btnOk";
            btnOk.Size = new System.Drawing.Size(75, 23);
            btnOk.TabIndex = 1;
            btnOk.Text = "OK";
            // 
            // lblReference
            // 
            lblReference.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Right));
            lblReference.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            lblReference.Location = new System.Drawing.Point(32, 7);
            lblReference.Name = "lblReference";
            lblReference.Size = new System.Drawing.Size(63, 13);
            lblReference.TabIndex = 49;
            lblReference.Text = "Reference";
            // 
            // dtbDeclarationUcrCreation
            // 
            dtbDeclarationUcrCreation.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
            dtbDeclarationUcrCreation.Description = "The Consignor\'s TIN is being used in the DUCR. Enter their reference to complete t" +
                "he DUCR.";
            dtbDeclarationUcrCreation.Dock = System.Windows.Forms.DockStyle.Top;
            dtbDeclarationUcrCreation.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dtbDeclarationUcrCreation.Location = new System.Drawing.Point(0, 0);
            dtbDeclarationUcrCreation.Margin = new System.Windows.Forms.Padding(4);
            dtbDeclarationUcrCreation.Name = "dtbDeclarationUcrCreation";
            dtbDeclarationUcrCreation.Size = new System.Drawing.Size(473, 50);
            dtbDeclarationUcrCreation.TabIndex = 0;
            dtbDeclarationUcrCreation.Title = "Creating a Declaration UCR";
            // 
            // DeclarationUcrCreationForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(tblDeclarationUcrCreation);
            this.Controls.Add(btnCancel);
            this.Controls.Add(btnOk);
            this.Controls.Add(dtbDeclarationUcrCreation);
            this.Name = "DeclarationUcrCreationForm";
            this.Size = new System.Drawing.Size(473, 207);
            tblDeclarationUcrCreation.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(txtDeclnUcr.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(rgDeclarationUcrCreationMode.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private CYRETIX.Sequoia.Controls.WinForms.DialogTitleBar dtbDeclarationUcrCreation;
        private System.Windows.Forms.TableLayoutPanel tblDeclarationUcrCreation;
        internal CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtDeclnUcr;
        private RadioGroup rgDeclarationUcrCreationMode;
        private LabelControl lblReference;
        private SimpleButton btnCancel;
        private SimpleButton btnOk;
    }
}
