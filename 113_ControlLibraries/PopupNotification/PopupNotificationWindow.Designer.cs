namespace CYRETIX.Sequoia.Controls.WinForms.PopupNotification
{
    partial class PopupNotificationWindow
    {
        private System.ComponentModel.IContainer components;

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
            this.lsbNotifications = new PopupNotificationListBox();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // lsbNotifications
            // 
            this.lsbNotifications.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lsbNotifications.BackColor = System.Drawing.Color.FromArgb(20, 20, 20);
            this.lsbNotifications.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lsbNotifications.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.lsbNotifications.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.lsbNotifications.ImageList = null;
            this.lsbNotifications.IntegralHeight = false;
            this.lsbNotifications.ItemHeight = 16;
            this.lsbNotifications.Location = new System.Drawing.Point(3, 17);
            this.lsbNotifications.Name = "lsbNotifications";
            this.lsbNotifications.SelectionMode = System.Windows.Forms.SelectionMode.None;
            this.lsbNotifications.Size = new System.Drawing.Size(533, 83);
            this.lsbNotifications.TabIndex = 0;
            this.lsbNotifications.TabStop = false;
            this.lsbNotifications.UseTabStops = false;
            this.lsbNotifications.MouseEnter += new System.EventHandler(this.OnNotificationsMouseEnter);
            this.lsbNotifications.MouseLeave += new System.EventHandler(this.OnNotificationsMouseLeave);
            // 
            // simpleButton1
            // 
            this.simpleButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton1.Appearance.BackColor = System.Drawing.Color.DarkRed;
            this.simpleButton1.Appearance.BackColor2 = System.Drawing.Color.DarkRed;
            this.simpleButton1.Appearance.ForeColor = System.Drawing.Color.White;
            this.simpleButton1.Appearance.Options.UseBackColor = true;
            this.simpleButton1.Appearance.Options.UseForeColor = true;
            this.simpleButton1.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.simpleButton1.Location = new System.Drawing.Point(520, 0);
            this.simpleButton1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(16, 16);
            this.simpleButton1.TabIndex = 1;
            this.simpleButton1.Text = "X";
            this.simpleButton1.Click += new System.EventHandler(this.OnHideClick);
            // 
            // PopupNotificationWindow
            // 
            this.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(536, 101);
            this.Controls.Add(this.simpleButton1);
            this.Controls.Add(this.lsbNotifications);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "PopupNotificationWindow";
            this.Opacity = 0.85D;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "ValidationFailureWindow";
            this.ResizeEnd += new System.EventHandler(this.OnNotificationWindowResizeEnd);
            this.ResumeLayout(false);
        }

        private PopupNotificationListBox lsbNotifications;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
    }
}
