using DevExpress.XtraEditors.Controls;

namespace CYRETIX.Sequoia.Controls.WinForms.ExpandingHostControl
{
    public sealed partial class ExpandingHostControl 
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExpandingHostControl));
            this.pnlHost = new System.Windows.Forms.Panel();
            this.btnToggle = new DevExpress.XtraEditors.SimpleButton();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // pnlHost
            // 
            this.pnlHost.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlHost.Location = new System.Drawing.Point(0, 0);
            this.pnlHost.Name = "pnlHost";
            this.pnlHost.Size = new System.Drawing.Size(735, 150);
            this.pnlHost.TabIndex = 0;
            // 
            // btnToggle
            // 
            this.btnToggle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnToggle.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnToggle.Appearance.Options.UseBackColor = true;
            this.btnToggle.ButtonStyle = BorderStyles.UltraFlat;
            this.btnToggle.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnToggle.Location = new System.Drawing.Point(738, 3);
            this.btnToggle.Name = "btnToggle";
            this.btnToggle.Size = new System.Drawing.Size(13, 20);
            this.btnToggle.TabIndex = 1;
            this.btnToggle.Click += new System.EventHandler(OnToggleButtonClick);
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "Expand.png");
            this.imageList.Images.SetKeyName(1, "Collapse.png");
            // 
            // ExpandingHostControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.btnToggle);
            this.Controls.Add(this.pnlHost);
            this.DoubleBuffered = true;
            this.Name = "ExpandingHostControl";
            this.Size = new System.Drawing.Size(759, 150);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlHost;
        private DevExpress.XtraEditors.SimpleButton btnToggle;
        private System.Windows.Forms.ImageList imageList;
    }
}
