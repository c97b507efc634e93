/*
 * Shows a job task as a titled group box with a close button and a picture box that marks whether
 * the task is done. Title and close-button visibility pass straight through to child controls.
 * IsComplete keeps its own flag and swaps the picture using the image list, which the constructor
 * fills after InitializeComponent creates it. A click on the close button is forwarded to
 * OnCloseButtonClicked, which raises CloseButtonClicked.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Infrastructure.Properties;
using CYRETIX.Sequoia.Controls.WinForms;
using DevExpress.XtraEditors;
using System.Resources;


namespace CYRETIX.Sequoia.Client.Infrastructure.Devforce.Job
{
    /// <summary>
    /// Represents base user control for job tasks that contains group control with title, button for close task and picture box that shows if task is complete or not.
    /// </summary>
    public class JobTaskViewBase : XtraUserControl, IJobTaskViewBase
    {
        /// <summary>
        /// Starts false, which matches the not-complete image the constructor shows.
        /// </summary>
        private bool m_IsComplete;

        private System.ComponentModel.IContainer components;
        private CYRETIX.Sequoia.Controls.WinForms.CustomButton btnClose;
        protected System.Windows.Forms.PictureBox pbTaskComplete;
        private DevExpress.XtraEditors.GroupControl groupControl;
        protected System.Windows.Forms.ImageList imlCompletedTaskImageList;
        private DevExpress.Utils.ToolTipController ttcToolTips;

        /// <summary>
        /// Gets/sets title of task.
        /// </summary>
        public string Title
        {
            get { return groupControl.Text; }
            set { groupControl.Text = value; }
        }

        /// <summary>
        /// Gets/sets current state of task view.
        /// </summary>
        public virtual bool IsComplete
        {
            get { return m_IsComplete; }
            set
            {
                // Returning early on an unchanged value leaves the picture as it is. Because the
                // field starts false, setting false first has no visible effect.
                if (m_IsComplete == value) return;
                m_IsComplete = value;

                // Both images must be loaded. With fewer than two, the flag still changes but the
                // picture keeps its old image.
                if (imlCompletedTaskImageList.Images.Count > 1)
                    pbTaskComplete.Image = IsComplete ? imlCompletedTaskImageList.Images[1] : imlCompletedTaskImageList.Images[0];
            }
        }

        /// <summary>
        /// Gets/sets value indicating that close button is visible.
        /// </summary>
        public bool ShowCloseButton
        {
            get { return btnClose.Visible; }
            set { btnClose.Visible = value; }
        }

        /// <summary>
        /// Explicit interface member that reads and writes the control's own Name.
        /// </summary>
        string IJobTaskViewBase.Name
        {
            get { return base.Name; }
            set { base.Name = value; }
        }

        /// <summary>
        /// Event is raised, when close button is clicked.
        /// </summary>
        public event EventHandler CloseButtonClicked;

        /// <summary>
        /// Represents base user control for job tasks that contains group control with title, button for close task and picture box that shows if task is complete or not.
        /// </summary>
        public JobTaskViewBase()
        {
            InitializeComponent();
            // Must run after InitializeComponent, which creates the image list. It puts the
            // not-complete image at index 0 and the complete image at index 1, the indices
            // IsComplete reads.
            AddImagesToImagesList();

            pbTaskComplete.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            pbTaskComplete.Image = Resources.TaskNotComplete;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each call appends two more images, but indices 0 and 1 keep the first pair.
        /// </summary>
        protected void AddImagesToImagesList()
        {
            imlCompletedTaskImageList.Images.Add(Resources.TaskNotComplete);
            imlCompletedTaskImageList.Images.Add(Resources.TaskComplete);
        }

        /// <summary>
        /// Called when button close is clicked.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CloseButtonClick(object sender, EventArgs e)
        {
            OnCloseButtonClicked();
        }

        /// <summary>
        /// Raises event CloseButtonClicked.
        /// </summary>
        protected virtual void OnCloseButtonClicked()
        {
            if (CloseButtonClicked != null)
                CloseButtonClicked(this, EventArgs.Empty);
        }

        private void JobTaskViewBaseResize(object sender, EventArgs e)
        {
            // Only the width follows the control; the group's height stays at the designer's 22.
            groupControl.Width = Width;
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pbTaskComplete = new System.Windows.Forms.PictureBox();
            this.groupControl = new DevExpress.XtraEditors.GroupControl();
            this.imlCompletedTaskImageList = new System.Windows.Forms.ImageList(this.components);
            this.btnClose = new CYRETIX.Sequoia.Controls.WinForms.CustomButton();
            this.ttcToolTips = new DevExpress.Utils.ToolTipController(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pbTaskComplete)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl)).BeginInit();
            this.groupControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // pbTaskComplete
            // 
            this.pbTaskComplete.BackColor = System.Drawing.Color.Transparent;
            this.pbTaskComplete.Location = new System.Drawing.Point(299, 26);
            this.pbTaskComplete.Name = "pbTaskComplete";
            this.pbTaskComplete.Size = new System.Drawing.Size(50, 50);
            this.pbTaskComplete.TabIndex = 1;
            this.pbTaskComplete.TabStop = false;
            // 
            // groupControl
            // 
            this.groupControl.Controls.Add(this.btnClose);
            this.groupControl.Location = new System.Drawing.Point(0, 0);
            this.groupControl.Name = "groupControl";
            this.groupControl.Size = new System.Drawing.Size(359, 22);
            this.groupControl.TabIndex = 2;
            this.groupControl.Text = "Task 1";
            // 
            // imlCompletedTaskImageList
            // 
            this.imlCompletedTaskImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imlCompletedTaskImageList.ImageSize = new System.Drawing.Size(47, 43);
            this.imlCompletedTaskImageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.ImageDisabled = null;
            this.btnClose.ImageFocused = CYRETIX.Sequoia.Client.Infrastructure.DevForce.Properties.Resources.link_delete;
            this.btnClose.ImageMouseOver = CYRETIX.Sequoia.Client.Infrastructure.DevForce.Properties.Resources.link_delete;
            this.btnClose.ImageNormal = CYRETIX.Sequoia.Client.Infrastructure.DevForce.Properties.Resources.link_delete;
            this.btnClose.ImagePressed = CYRETIX.Sequoia.Client.Infrastructure.DevForce.Properties.Resources.link_delete;
            this.btnClose.Location = new System.Drawing.Point(338, 2);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(16, 16);
            this.btnClose.TabIndex = 1;
            this.btnClose.ToolTip = "Remove task from job";
            this.btnClose.ToolTipController = this.ttcToolTips;
            this.btnClose.Click += new System.EventHandler(this.CloseButtonClick);
            // 
            // JobTaskViewBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pbTaskComplete);
            this.Controls.Add(this.groupControl);
            this.Name = "JobTaskViewBase";
            this.Size = new System.Drawing.Size(359, 77);
            this.Resize += new System.EventHandler(this.JobTaskViewBaseResize);
            ((System.ComponentModel.ISupportInitialize)(this.pbTaskComplete)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl)).EndInit();
            this.groupControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
