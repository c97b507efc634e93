/*
 * Shows one line of informational text in a fixed-size user control. Callers replace that text
 * through SetText, which routes the label update through SafeInvokeAsync instead of writing to the
 * label directly.
 */
using CYRETIX.Common.Winforms;
using DevExpress.XtraEditors;
using System.ComponentModel;
using System.Windows.Forms;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.PrintConfigurationTask
{
    public class InformationView : UserControl
    {
        private IContainer components;
        /// <summary>
        /// This is the only child control. It starts with empty text, so the view stays blank until
        /// SetText is called.
        /// </summary>
        private LabelControl labelControl1;

        public InformationView()
        {
            this.InitializeComponent();
        }

        public void SetText(string text)
        {
            this.SafeInvokeAsync(() =>
            {
                this.labelControl1.Text = text;
            });
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.labelControl1 = new LabelControl();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(14, 12);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(299, 13);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "";
            // 
            // InformationView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.labelControl1);
            this.Name = "InformationView";
            this.Size = new System.Drawing.Size(331, 300);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
