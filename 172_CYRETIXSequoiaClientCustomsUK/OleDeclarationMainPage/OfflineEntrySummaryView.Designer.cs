namespace CYRETIX.Sequoia.Client.Customs.UK.OleDeclarationMainPage
{
    partial class OfflineEntrySummaryView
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
            FensaFen.UI.DefaultConverter defaultConverter1 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.Read);
            this.cbmOfflineEntryList = new FensaFen.UI.WinForms.ControlBindingManager(this.components);
            this.bsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.txtStatus = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtUcr = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            ((System.ComponentModel.ISupportInitialize)(this.cbmOfflineEntryList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUcr.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // cbmOfflineEntryList
            // 
            this.cbmOfflineEntryList.BindingSource = this.bsBindingSource;
            this.cbmOfflineEntryList.BoundType = typeof(CYRETIX.Sequoia.Client.Customs.UK.OleDeclarationMainPage.OfflineEntryListViewObject);
            defaultConverter1.Editability = FensaFen.UI.Editability.Read;
            this.cbmOfflineEntryList.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtStatus, typeof(CYRETIX.Sequoia.Client.Customs.UK.OleDeclarationMainPage.OfflineEntryListViewObject), "DeclarationStatus", ((FensaFen.UI.IDataConverter)(defaultConverter1))));
            // 
            // bsBindingSource
            // 
            this.bsBindingSource.DataSource = typeof(CYRETIX.Sequoia.Client.Customs.UK.OleDeclarationMainPage.OfflineEntryListViewObject);
            // 
            // txtStatus
            // 
            this.txtStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtStatus.EditMask = "";
            this.txtStatus.EditValue = "Accepted and released to Queen\'s warehouse";
            this.txtStatus.Location = new System.Drawing.Point(391, 3);
            this.txtStatus.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtStatus.Name = "txtStatus";
            this.txtStatus.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.txtStatus.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Bold);
            this.txtStatus.Properties.Appearance.ForeColor = System.Drawing.Color.LightSteelBlue;
            this.txtStatus.Properties.Appearance.Options.UseBackColor = true;
            this.txtStatus.Properties.Appearance.Options.UseFont = true;
            this.txtStatus.Properties.Appearance.Options.UseForeColor = true;
            this.txtStatus.Properties.Appearance.Options.UseTextOptions = true;
            this.txtStatus.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtStatus.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtStatus.SelectAllOnEnter = true;
            this.txtStatus.ShowPlaceHolders = true;
            this.txtStatus.Size = new System.Drawing.Size(553, 33);
            this.txtStatus.TabIndex = 2;
            this.txtStatus.TextBehavior.CueBannerText = null;
            this.txtStatus.TextBehavior.SelectAllOnEnter = true;
            this.txtStatus.UseMaskAsDisplayFormat = false;
            // 
            // txtUcr
            // 
            this.txtUcr.EditMask = "";
            this.txtUcr.EditValue = "0GB123456789000-12345678ABC";
            this.txtUcr.Location = new System.Drawing.Point(3, 5);
            this.txtUcr.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtUcr.Name = "txtUcr";
            this.txtUcr.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.txtUcr.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtUcr.Properties.Appearance.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtUcr.Properties.Appearance.Options.UseBackColor = true;
            this.txtUcr.Properties.Appearance.Options.UseFont = true;
            this.txtUcr.Properties.Appearance.Options.UseForeColor = true;
            this.txtUcr.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtUcr.SelectAllOnEnter = true;
            this.txtUcr.ShowPlaceHolders = true;
            this.txtUcr.Size = new System.Drawing.Size(379, 28);
            this.txtUcr.TabIndex = 1;
            this.txtUcr.TextBehavior.CueBannerText = null;
            this.txtUcr.TextBehavior.SelectAllOnEnter = true;
            this.txtUcr.UseMaskAsDisplayFormat = false;
            // 
            // OfflineEntrySummaryView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.txtStatus);
            this.Controls.Add(this.txtUcr);
            this.Name = "OfflineEntrySummaryView";
            this.Size = new System.Drawing.Size(949, 70);
            ((System.ComponentModel.ISupportInitialize)(this.cbmOfflineEntryList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUcr.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        int IOfflineEntrySummaryView.Height
        {
            get{return Height;}
            set{ Height= value;}
        }
        #endregion

        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtUcr;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtStatus;
        private FensaFen.UI.WinForms.ControlBindingManager cbmOfflineEntryList;
        private System.Windows.Forms.BindingSource bsBindingSource;
    }
}
