namespace CYRETIX.Sequoia.Client.Ctc.TransitMovementEditor.MovementTasks.CtcUnloadingRemarksTask
{
    partial class CtcUnloadingRemarksTaskView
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
            panelControl1 = new DevExpress.XtraEditors.PanelControl();
            grcTask = new DevExpress.XtraEditors.GroupControl();
            btnCreateCtcUnloadingRemarks = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(panelControl1)).BeginInit();
            panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(grcTask)).BeginInit();
            SuspendLayout();
            // 
            // panelControl1
            // 
            panelControl1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            panelControl1.Controls.Add(grcTask);
            panelControl1.Controls.Add(btnCreateCtcUnloadingRemarks);
            panelControl1.Location = new System.Drawing.Point(0, 1);
            panelControl1.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            panelControl1.LookAndFeel.UseDefaultLookAndFeel = false;
            panelControl1.Name = "panelControl1";
            panelControl1.Size = new System.Drawing.Size(614, 109);
            panelControl1.TabIndex = 5;
            // 
            // grcTask
            // 
            grcTask.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            grcTask.Location = new System.Drawing.Point(0, 1);
            grcTask.Name = "grcTask";
            grcTask.Size = new System.Drawing.Size(613, 22);
            grcTask.TabIndex = 0;
            grcTask.Text = "Task";
            // 
            // btnCreateCtcUnloadingRemarks
            // 
            btnCreateCtcUnloadingRemarks.Image = Properties.Resources.Arrival;
            btnCreateCtcUnloadingRemarks.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            btnCreateCtcUnloadingRemarks.Location = new System.Drawing.Point(5, 28);
            btnCreateCtcUnloadingRemarks.Name = "btnCreateCtcUnloadingRemarks";
            btnCreateCtcUnloadingRemarks.Size = new System.Drawing.Size(105, 76);
            btnCreateCtcUnloadingRemarks.TabIndex = 3;
            btnCreateCtcUnloadingRemarks.Text = "Unloading Details";
            // 
            // CtcUnloadingRemarksTaskView
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(panelControl1);
            Name = "CtcUnloadingRemarksTaskView";
            Size = new System.Drawing.Size(614, 115);
            Tag = "1";
            ((System.ComponentModel.ISupportInitialize)(panelControl1)).EndInit();
            panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(grcTask)).EndInit();
            ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.GroupControl grcTask;
        private DevExpress.XtraEditors.SimpleButton btnCreateCtcUnloadingRemarks;
    }
}
