namespace CYRETIX.Sequoia.Client.Ics.DeclarationCreation
{
    partial class DeclarationCreationFromIcsTemplateView
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.ButtonEdit beSearch;
        private DevExpress.XtraEditors.LabelControl lblDeclarationSearch;
        private System.Windows.Forms.Panel pnlTemplateList;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            this.beSearch = new DevExpress.XtraEditors.ButtonEdit();
            this.lblDeclarationSearch = new DevExpress.XtraEditors.LabelControl();
            this.pnlTemplateList = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.beSearch.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // beSearch
            // 
            this.beSearch.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.beSearch.Location = new System.Drawing.Point(85, 4);
            this.beSearch.Name = "beSearch";
            this.beSearch.Properties.AutoHeight = false;
            this.beSearch.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleLeft, global::CYRETIX.Sequoia.Client.Ics.Properties.Resources.find, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, "", null, null),
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Right)});
            this.beSearch.Size = new System.Drawing.Size(573, 20);
            this.beSearch.TabIndex = 4;
            // 
            // lblDeclarationSearch
            // 
            this.lblDeclarationSearch.Location = new System.Drawing.Point(43, 7);
            this.lblDeclarationSearch.Name = "lblDeclarationSearch";
            this.lblDeclarationSearch.Size = new System.Drawing.Size(37, 13);
            this.lblDeclarationSearch.TabIndex = 3;
            this.lblDeclarationSearch.Text = "Search:";
            // 
            // pnlTemplateList
            // 
            this.pnlTemplateList.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.pnlTemplateList.Location = new System.Drawing.Point(3, 32);
            this.pnlTemplateList.Name = "pnlTemplateList";
            this.pnlTemplateList.Size = new System.Drawing.Size(656, 388);
            this.pnlTemplateList.TabIndex = 5;
            // 
            // DeclarationCreationFromIcsTemplateView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlTemplateList);
            this.Controls.Add(this.beSearch);
            this.Controls.Add(this.lblDeclarationSearch);
            this.Name = "DeclarationCreationTemplateListView";
            this.Size = new System.Drawing.Size(661, 423);
            ((System.ComponentModel.ISupportInitialize)(this.beSearch.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
