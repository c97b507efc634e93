namespace CYRETIX.Sequoia.Client.CustomsWarehousing.RemovalList
{
    partial class EmptyRemovalsMessageControl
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
            this.lblEmptyMessage = new DevExpress.XtraEditors.LabelControl();
            this.SuspendLayout();
            // 
            // lblEmptyMessage
            // 
            this.lblEmptyMessage.Appearance.Options.UseTextOptions = true;
            this.lblEmptyMessage.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblEmptyMessage.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lblEmptyMessage.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblEmptyMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblEmptyMessage.Location = new System.Drawing.Point(0, 0);
            this.lblEmptyMessage.Name = "lblEmptyMessage";
            this.lblEmptyMessage.Size = new System.Drawing.Size(392, 80);
            this.lblEmptyMessage.TabIndex = 0;
            this.lblEmptyMessage.Text = "No warehouse removals associated with this declaration";
            // 
            // EmptyRemovalsMessageControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblEmptyMessage);
            this.Name = "EmptyRemovalsMessageControl";
            this.Size = new System.Drawing.Size(392, 80);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl lblEmptyMessage;
    }
}
