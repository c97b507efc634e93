/*
 * A DevExpress user control that shows one toast: an icon, a bold title, a dismiss button and a
 * wrapping message label. The presenter is set through SetPresenter, which binds the dismiss
 * command. SetViewObject fills the static parts and data-binds the message text. When the message
 * label grows vertically, the new total height is raised through ViewHeightChanged so a host can
 * re-lay out the stack. HostClosed releases both the data binding and the command binding.
 */
namespace CYRETIX.Sequoia.Client.ToastNotifications.ToastNotification
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    using CYRETIX.Sequoia.Client.ToastNotifications.Mappers;
    using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;

    using DevExpress.LookAndFeel;
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;

    public class ToastNotificationView : XtraUserControl, IToastNotificationView
    {
        private IToastNotificationPresenter m_Presenter;
        private ToastNotificationViewObject m_ViewObject;

        /// <summary>
        /// This is the fixed space around the message label. For example, with a 26-pixel label,
        /// TrueHeight and the reported height are 35 + 26 = 61.
        /// </summary>
        private const int BoundryHeight = 35;

        private System.ComponentModel.IContainer components;
        private LabelControl lblTitle;
        private SimpleButton btnDismiss;
        private PictureBox picIcon;
        private LabelControl lblMessage;

        public int TrueHeight
        {
            get
            {
                return BoundryHeight + this.lblMessage.Height;
            }
        }

        public ToastNotificationView()
        {
            this.InitializeComponent();
        }

        #region Overrides of XtraUserControl

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion

        #region Implementation of IToastNotificationView

        public void SetPresenter(IToastNotificationPresenter presenter)
        {
            this.m_Presenter = presenter;
            this.BindCommands();
        }

        private void BindCommands()
        {
            // Unbinding first keeps a repeated SetPresenter from attaching a second click binding
            // to the same button.
            this.UnbindCommands();
            // The lambda reads m_ViewObject at click time, so a view object set after the
            // presenter is still the one passed to the dismiss command.
            SimpleButtonClickCommandBinder.Bind<ToastNotificationViewObject>(this.m_Presenter.DismissToastNotificationCommand, this.btnDismiss, x => this.m_ViewObject);
        }

        private void UnbindCommands()
        {
            SimpleButtonClickCommandBinder.Unbind(this.btnDismiss);
        }

        #region Implementation of IToastNotificationView

        public void SetViewObject(ToastNotificationViewObject viewObject)
        {
            this.m_ViewObject = viewObject;

            this.btnDismiss.Visible = !this.m_ViewObject.WrappedEntity.NotDismissable;
            this.lblTitle.Text = this.m_ViewObject.WrappedEntity.Title;
            this.picIcon.Image = this.m_ViewObject.WrappedEntity.IconType.ToImage();

            // Bindings are cleared before being added because WinForms rejects a second binding to
            // the same Text property, and that would happen whenever SetViewObject runs again.
            this.UnbindControls();
            this.BindControls();
        }

        private void UnbindControls()
        {
            this.lblMessage.DataBindings.Clear();
        }

        private void BindControls()
        {
            this.lblMessage.DataBindings.Add("Text", this.m_ViewObject, "Message");
        }

        public void HostClosed()
        {
            this.UnbindControls();
            this.UnbindCommands();
        }
        #endregion
        #endregion

        public event ViewHeightChangedEventHandler ViewHeightChanged;

        private void OnLblMessageClick(object sender, EventArgs e)
        {
            // The wrapped entity is sent even when it has no process URI; the mouse-over styling
            // is the only part that checks for one.
            this.m_Presenter.MessageClickedCommand.Execute(this.m_ViewObject.WrappedEntity);
        }

        private void OnLblMessageMouseEnter(object sender, EventArgs e)
        {
            // The underline and hand cursor appear only for messages that carry a process URI. The
            // whole control's MouseEnter is also wired to this handler.
            if (!string.IsNullOrEmpty(this.m_ViewObject.ProcessUri))
            {
                this.lblMessage.Font = new Font(this.lblMessage.Font.Name, this.lblMessage.Font.SizeInPoints, FontStyle.Underline);
                this.lblMessage.Cursor = Cursors.Hand;
            }
        }

        private void OnLblMessageMouseLeave(object sender, EventArgs e)
        {
            // The reset runs unconditionally and also forces black text, whether or not the enter
            // handler changed anything.
            this.lblMessage.ForeColor = Color.Black;
            this.lblMessage.Font = new Font(this.lblMessage.Font.Name, this.lblMessage.Font.SizeInPoints, FontStyle.Regular);
            this.lblMessage.Cursor = Cursors.Arrow;
        }

        private void OnLabelSizeChanged(object sender, EventArgs e)
        {
            // This uses the same formula as TrueHeight, and the label's vertical auto-size makes
            // this handler fire whenever the wrapped text gains or loses lines.
            var newViewHeight = BoundryHeight + this.lblMessage.Height;

            if (this.ViewHeightChanged != null)
            {
                this.ViewHeightChanged(this, newViewHeight);
            }
        }

        private void ToastNotificationView_Resize(object sender, EventArgs e)
        {
            // A 122-pixel-wide control gives a label capped at 114 wide and set to 106 wide. Text
            // then wraps at that width, and the 2000 cap limits how tall it can grow.
            this.lblMessage.MaximumSize = new Size(this.Width - 8, 2000);
            this.lblMessage.Width = this.Width - 16;
        }

        /// <summary>
        /// This is designer-generated layout, where the four event subscriptions on the message
        /// label and control connect the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblTitle = new LabelControl();
            this.btnDismiss = new SimpleButton();
            this.picIcon = new PictureBox();
            this.lblMessage = new LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.lblTitle.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            this.lblTitle.Location = new Point(29, 3);
            this.lblTitle.MinimumSize = new Size(50, 15);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(50, 15);
            this.lblTitle.TabIndex = 14;
            this.lblTitle.Text = "Title";
            // 
            // btnDismiss
            // 
            this.btnDismiss.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnDismiss.Appearance.BackColor = Color.Transparent;
            this.btnDismiss.Appearance.Font = new Font("Tahoma", 7F);
            this.btnDismiss.Appearance.Options.UseBackColor = true;
            this.btnDismiss.Appearance.Options.UseFont = true;
            this.btnDismiss.ButtonStyle = BorderStyles.UltraFlat;
            this.btnDismiss.Image = Properties.Resources.clear;
            this.btnDismiss.ImageLocation = ImageLocation.MiddleCenter;
            this.btnDismiss.Location = new Point(104, 5);
            this.btnDismiss.LookAndFeel.Style = LookAndFeelStyle.UltraFlat;
            this.btnDismiss.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnDismiss.Name = "btnDismiss";
            this.btnDismiss.Size = new Size(15, 14);
            this.btnDismiss.TabIndex = 13;
            this.btnDismiss.Text = "Clear";
            // 
            // picIcon
            // 
            this.picIcon.BackColor = Color.Transparent;
            this.picIcon.Location = new Point(3, 2);
            this.picIcon.Name = "picIcon";
            this.picIcon.Size = new Size(20, 18);
            this.picIcon.TabIndex = 15;
            this.picIcon.TabStop = false;
            // 
            // lblMessage
            // 
            this.lblMessage.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.lblMessage.Appearance.TextOptions.VAlignment = VertAlignment.Top;
            this.lblMessage.AutoSizeMode = LabelAutoSizeMode.Vertical;
            this.lblMessage.Location = new Point(8, 22);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new Size(106, 26);
            this.lblMessage.TabIndex = 3;
            this.lblMessage.Text = ". And some more text to see what happens";
            this.lblMessage.SizeChanged += new EventHandler(this.OnLabelSizeChanged);
            this.lblMessage.Click += new EventHandler(this.OnLblMessageClick);
            this.lblMessage.MouseEnter += new EventHandler(this.OnLblMessageMouseEnter);
            this.lblMessage.MouseLeave += new EventHandler(this.OnLblMessageMouseLeave);
            // 
            // ToastNotificationView
            // 
            this.Appearance.BackColor = Color.FromArgb(208, 226, 250);
            this.Appearance.BackColor2 = Color.FromArgb(170, 200, 238);
            this.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.BackgroundImageLayout = ImageLayout.Zoom;
            this.BorderStyle = BorderStyle.FixedSingle;
            this.Controls.Add(this.btnDismiss);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.picIcon);
            this.Controls.Add(this.lblMessage);
            this.DoubleBuffered = true;
            this.LookAndFeel.Style = LookAndFeelStyle.Flat;
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.Margin = new Padding(0);
            this.MinimumSize = new Size(2, 48);
            this.Name = "ToastNotificationView";
            this.Size = new Size(122, 60);
            this.MouseEnter += new EventHandler(this.OnLblMessageMouseEnter);
            this.MouseLeave += new EventHandler(this.OnLblMessageMouseLeave);
            this.Resize += new EventHandler(this.ToastNotificationView_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
