namespace CYRETIX.Sequoia.Client.Ctc.TransitMovementEditor.MovementTasks.CtcDeclarationTask
{
    partial class CtcDeclarationTaskView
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
            this.btnCreateCtcDeclaration = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.grcTask = new DevExpress.XtraEditors.GroupControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grcTask)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCreateCtcDeclaration
            // 
            this.btnCreateCtcDeclaration.Image = global::CYRETIX.Sequoia.Client.Ctc.Properties.Resources.Departure;
            this.btnCreateCtcDeclaration.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnCreateCtcDeclaration.Location = new System.Drawing.Point(5, 28);
            this.btnCreateCtcDeclaration.Name = "btnCreateCtcDeclaration";
            this.btnCreateCtcDeclaration.Size = new System.Drawing.Size(105, 76);
            this.btnCreateCtcDeclaration.TabIndex = 3;
            this.btnCreateCtcDeclaration.Text = "Declaration";
            // 
            // panelControl1
            // 
            this.panelControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panelControl1.Controls.Add(this.grcTask);
            this.panelControl1.Controls.Add(this.btnCreateCtcDeclaration); 
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.panelControl1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(614, 109);
            this.panelControl1.TabIndex = 4;
            // 
            // grcTask
            // 
            this.grcTask.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.grcTask.Location = new System.Drawing.Point(0, 0);
            this.grcTask.Name = "grcTask";
            this.grcTask.Size = new System.Drawing.Size(614, 22);
            this.grcTask.TabIndex = 0;
            this.grcTask.Text = "Task";
            // 
            // CtcDeclarationTaskView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelControl1); 
            this.Name = "CtcDeclarationTaskView";
            this.Size = new System.Drawing.Size(614, 112);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grcTask)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private DevExpress.XtraEditors.SimpleButton btnCreateCtcDeclaration;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.GroupControl grcTask;


    }
}
