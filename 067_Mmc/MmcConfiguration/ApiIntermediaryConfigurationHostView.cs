/*
 * A Windows Forms user control that MMC can host in a form view. The designer layout places a Save
 * button above a panel anchored on all four sides. When MMC initializes the control, it hides the
 * button and fills the panel with one docked child control. The constructor must run
 * InitializeComponent first, because Initialize uses pnlHost and btnSave.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using Microsoft.ManagementConsole;

namespace CYRETIX.Sequoia.Api.IntermediaryService.Configuration.MmcConfiguration
{
    public sealed class ApiIntermediaryConfigurationHostView : UserControl, IFormViewControl
    {
        private IContainer components;

        public ApiIntermediaryConfigurationHostView()
        {
            this.InitializeComponent();
            // Fill makes the control take the whole area of the form view that contains it.
            this.Dock = DockStyle.Fill;
        }

        void IFormViewControl.Initialize(FormView parentSelectionFormView)
        {
            Control presenterControl = new Control();
            
            btnSave.Visible = false;

            // Layout is suspended while the panel's children are replaced, so the clear, add and
            // dock steps produce a single layout pass at ResumeLayout.
            SuspendLayout();
            // Clearing first means a repeated Initialize still leaves exactly one child in the
            // panel.
            pnlHost.Controls.Clear();
            pnlHost.Controls.Add(presenterControl);
            presenterControl.Dock = DockStyle.Fill;
            
            ResumeLayout();
        }

        private void SaveChangesHandler(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Disposes the designer container only on an explicit dispose, not during finalization,
        /// and then lets the base class release the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        ///     This method is required for Windows Forms Designer support.
        ///     Do not change the method contents inside the source code editor.
        ///     The Forms designer might not be able to load this method
        ///     if it was changed manually.
        /// </summary>
        private void InitializeComponent()
        {
            pnlHost = new System.Windows.Forms.Panel();
            btnSave = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // pnlHost
            // 
            this.pnlHost.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlHost.AutoSize = true;
            this.pnlHost.Location = new System.Drawing.Point(3, 36);
            this.pnlHost.Name = "pnlHost";
            this.pnlHost.Size = new System.Drawing.Size(444, 288);
            this.pnlHost.TabIndex = 0;
            // 
            // btnSave
            // 
            this.btnSave.Image = global::CYRETIX.Sequoia.Api.IntermediaryService.Configuration.Properties.Resources.save;
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(4, 4);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(58, 26);
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = "Save";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.SaveChangesHandler);
            // 
            // ApiIntermediaryConfigurationHostView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.pnlHost);
            this.Name = "PrintServiceConfigurationHostView";
            this.Size = new System.Drawing.Size(450, 327);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Panel pnlHost;
        private System.Windows.Forms.Button btnSave;
    }
}
