#pragma warning disable 1591

namespace CYRETIX.Sequoia.Client.Ics.Validation
{
    partial class IcsDeclarationValidationView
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
            dtbValidationWarnings = new CYRETIX.Sequoia.Controls.WinForms.DialogTitleBar();
            pnlGrid = new System.Windows.Forms.Panel();
            btnClose = new DevExpress.XtraEditors.SimpleButton();
            SuspendLayout();
            // 
            // dtbValidationWarnings
            // 
            dtbValidationWarnings.BackColor = System.Drawing.Color.FromArgb(102, 147, 207);
            dtbValidationWarnings.Description = "Please consider addressing the errors shown below.";
            dtbValidationWarnings.Dock = System.Windows.Forms.DockStyle.Top;
            dtbValidationWarnings.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dtbValidationWarnings.Location = new System.Drawing.Point(0, 0);
            dtbValidationWarnings.Margin = new System.Windows.Forms.Padding(4);
            dtbValidationWarnings.Name = "dtbValidationWarnings";
            dtbValidationWarnings.Size = new System.Drawing.Size(473, 50);
            dtbValidationWarnings.TabIndex = 3;
            dtbValidationWarnings.Title = "Potential Errors Detected";
            // 
            // pnlGrid
            // 
            pnlGrid.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            pnlGrid.Location = new System.Drawing.Point(10, 62);
            pnlGrid.Name = "pnlGrid";
            pnlGrid.Size = new System.Drawing.Size(449, 219);
            pnlGrid.TabIndex = 4;
            // 
            // btnClose
            // 
            btnClose.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btnClose.Location = new System.Drawing.Point(384, 287);
            btnClose.Name = "btnClose";
            btnClose.Size = new System.Drawing.Size(75, 23);
            btnClose.TabIndex = 8;
            btnClose.Text = "&Close";
            btnClose.Click += OnButtonCloseClick;
            // 
            // IcsDeclarationValidationView
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(btnClose);
            Controls.Add(pnlGrid);
            Controls.Add(dtbValidationWarnings);
            Name = "IcsDeclarationValidationView";
            Size = new System.Drawing.Size(473, 318);
            ResumeLayout(false);
        }

        #endregion

        private CYRETIX.Sequoia.Controls.WinForms.DialogTitleBar dtbValidationWarnings;
        private System.Windows.Forms.Panel pnlGrid;
        private DevExpress.XtraEditors.SimpleButton btnClose;
    }
}

#pragma warning restore 1591
