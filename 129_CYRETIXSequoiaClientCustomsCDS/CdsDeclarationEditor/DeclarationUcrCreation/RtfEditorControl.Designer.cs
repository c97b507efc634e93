using DevExpress.Utils;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.DeclarationUcrCreation
{
    partial class RtfEditorControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraRichEdit.RichEditControl rteRichText;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.rteRichText = new DevExpress.XtraRichEdit.RichEditControl();
            this.SuspendLayout();
            // 
            // rteRichText
            // 
            this.rteRichText.ActiveViewType = DevExpress.XtraRichEdit.RichEditViewType.Draft;
            this.rteRichText.Appearance.Text.Options.UseTextOptions = true;
            this.rteRichText.Appearance.Text.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.rteRichText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rteRichText.Location = new System.Drawing.Point(0, 0);
            this.rteRichText.Name = "rteRichText";
            this.rteRichText.Options.HorizontalRuler.Visibility = DevExpress.XtraRichEdit.RichEditRulerVisibility.Hidden;
            this.rteRichText.Options.HorizontalScrollbar.Visibility = DevExpress.XtraRichEdit.RichEditScrollbarVisibility.Hidden;
            this.rteRichText.Options.VerticalRuler.Visibility = DevExpress.XtraRichEdit.RichEditRulerVisibility.Hidden;
            this.rteRichText.Options.VerticalScrollbar.Visibility = DevExpress.XtraRichEdit.RichEditScrollbarVisibility.Hidden;
            this.rteRichText.ReadOnly = true;
            this.rteRichText.Size = new System.Drawing.Size(584, 430);
            this.rteRichText.TabIndex = 5;
            // 
            // RtfEditorControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.rteRichText);
            this.Name = "RtfEditorControl";
            this.Size = new System.Drawing.Size(584, 430);
            this.ResumeLayout(false);
        }
    }
}
