using CYRETIX.Sequoia.BusinessObjectModel;

namespace CYRETIX.Sequoia.Client.Job.JobCreation.SupplementaryInformation
{
    public class DeclarationJobSummaryView : System.Windows.Forms.UserControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private FensaFen.UI.WinForms.ControlBindingManager cbmDeclaration;
        private System.Windows.Forms.TableLayoutPanel tlpDeclarationInformation;
        private DevExpress.XtraEditors.LabelControl lblMucr;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtDucr;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtMucr;
        private DevExpress.XtraEditors.LabelControl lblDucr;

        public DeclarationJobSummaryView()
        {
            InitializeComponent();
        }

        #region Component Designer generated code


        public void SetBindingSource(System.Windows.Forms.BindingSource bindingSource)
        {
            cbmDeclaration.BindingSource = bindingSource;
        }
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
            this.components = new System.ComponentModel.Container();
            this.cbmDeclaration = new FensaFen.UI.WinForms.ControlBindingManager(this.components);
            this.txtDucr = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtMucr = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.tlpDeclarationInformation = new System.Windows.Forms.TableLayoutPanel();
            this.lblMucr = new DevExpress.XtraEditors.LabelControl();
            this.lblDucr = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.cbmDeclaration)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDucr.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMucr.Properties)).BeginInit();
            this.tlpDeclarationInformation.SuspendLayout();
            this.SuspendLayout();
            // 
            // cbmDeclaration
            // 
            this.cbmDeclaration.BoundType = typeof(CYRETIX.Sequoia.BusinessObjectModel.Declaration);
            FensaFen.UI.DefaultConverter defaultConverter2 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.Read);
            defaultConverter2.Editability = FensaFen.UI.Editability.Read;
            this.cbmDeclaration.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtDucr, typeof(CYRETIX.Sequoia.BusinessObjectModel.Declaration), "DeclarationUcr", defaultConverter2));
            FensaFen.UI.DefaultConverter defaultConverter3 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.Read);
            defaultConverter3.Editability = FensaFen.UI.Editability.Read;
            this.cbmDeclaration.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtMucr, typeof(CYRETIX.Sequoia.BusinessObjectModel.Declaration), "MasterUcr", defaultConverter3));
            // 
            // txtDucr
            // 
            this.txtDucr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDucr.EditMask = "";
            this.txtDucr.Location = new System.Drawing.Point(46, 3);
            this.txtDucr.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtDucr.Name = "txtDucr";
            this.txtDucr.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.txtDucr.Properties.Appearance.Options.UseFont = true;
            this.txtDucr.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtDucr.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtDucr.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtDucr.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtDucr.Properties.Mask.ShowPlaceHolders = false;
            this.txtDucr.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtDucr.SelectAllOnEnter = false;
            this.txtDucr.ShowPlaceHolders = false;
            this.txtDucr.Size = new System.Drawing.Size(198, 24);
            this.txtDucr.TabIndex = 7;
            this.txtDucr.TextBehavior.CueBannerText = null;
            this.txtDucr.UseMaskAsDisplayFormat = true;
            // 
            // txtMucr
            // 
            this.txtMucr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMucr.EditMask = "";
            this.txtMucr.Location = new System.Drawing.Point(287, 3);
            this.txtMucr.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtMucr.Name = "txtMucr";
            this.txtMucr.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.txtMucr.Properties.Appearance.Options.UseFont = true;
            this.txtMucr.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtMucr.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtMucr.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtMucr.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtMucr.Properties.Mask.ShowPlaceHolders = false;
            this.txtMucr.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtMucr.SelectAllOnEnter = false;
            this.txtMucr.ShowPlaceHolders = false;
            this.txtMucr.Size = new System.Drawing.Size(199, 24);
            this.txtMucr.TabIndex = 9;
            this.txtMucr.TextBehavior.CueBannerText = null;
            this.txtMucr.UseMaskAsDisplayFormat = true;
            // 
            // tlpDeclarationInformation
            // 
            this.tlpDeclarationInformation.ColumnCount = 4;
            this.tlpDeclarationInformation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 43F));
            this.tlpDeclarationInformation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpDeclarationInformation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 37F));
            this.tlpDeclarationInformation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpDeclarationInformation.Controls.Add(this.lblMucr, 2, 0);
            this.tlpDeclarationInformation.Controls.Add(this.txtDucr, 1, 0);
            this.tlpDeclarationInformation.Controls.Add(this.txtMucr, 3, 0);
            this.tlpDeclarationInformation.Controls.Add(this.lblDucr, 0, 0);
            this.tlpDeclarationInformation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpDeclarationInformation.Location = new System.Drawing.Point(0, 0);
            this.tlpDeclarationInformation.Name = "tlpDeclarationInformation";
            this.tlpDeclarationInformation.RowCount = 1;
            this.tlpDeclarationInformation.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.tlpDeclarationInformation.Size = new System.Drawing.Size(489, 31);
            this.tlpDeclarationInformation.TabIndex = 0;
            // 
            // lblMucr
            // 
            this.lblMucr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
            this.lblMucr.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.lblMucr.Appearance.Options.UseForeColor = true;
            this.lblMucr.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lblMucr.Location = new System.Drawing.Point(250, 9);
            this.lblMucr.Name = "lblMucr";
            this.lblMucr.Size = new System.Drawing.Size(33, 13);
            this.lblMucr.TabIndex = 6;
            this.lblMucr.Text = "MUCR:";
            // 
            // lblDucr
            // 
            this.lblDucr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
            this.lblDucr.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.lblDucr.Appearance.Options.UseForeColor = true;
            this.lblDucr.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lblDucr.Location = new System.Drawing.Point(8, 9);
            this.lblDucr.Name = "lblDucr";
            this.lblDucr.Size = new System.Drawing.Size(32, 13);
            this.lblDucr.TabIndex = 8;
            this.lblDucr.Text = "DUCR:";
            // 
            // DeclarationJobSummaryView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tlpDeclarationInformation);
            this.Name = "DeclarationJobSummaryView";
            this.Size = new System.Drawing.Size(489, 31);
            ((System.ComponentModel.ISupportInitialize)(this.cbmDeclaration)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDucr.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMucr.Properties)).EndInit();
            this.tlpDeclarationInformation.ResumeLayout(false);
            this.tlpDeclarationInformation.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
