namespace CYRETIX.Sequoia.Client.Customs.UK.CrmFavourites
{
    partial class CrmFavouriteLookupDialog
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
            this.pnlDialogTitleBar = new CYRETIX.Sequoia.Controls.WinForms.DialogTitleBar();
            this.pnlSearchGrid = new System.Windows.Forms.Panel();
            this.btnCancel = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.ButtonCore();
            this.btnOk = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.ButtonCore();
            this.SuspendLayout();
            // 
            // pnlDialogTitleBar
            // 
            this.pnlDialogTitleBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlDialogTitleBar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
            this.pnlDialogTitleBar.Description = "Search for previously used Item Commodity Code ";
            this.pnlDialogTitleBar.Font = new System.Drawing.Font("Tahoma", 11.25F);
            this.pnlDialogTitleBar.Location = new System.Drawing.Point(0, 0);
            this.pnlDialogTitleBar.Margin = new System.Windows.Forms.Padding(4);
            this.pnlDialogTitleBar.Name = "pnlDialogTitleBar";
            this.pnlDialogTitleBar.Size = new System.Drawing.Size(651, 50);
            this.pnlDialogTitleBar.TabIndex = 0;
            this.pnlDialogTitleBar.Title = "Item Favourites";

            // 
            // pnlSearchGrid
            // 
            this.pnlSearchGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlSearchGrid.Location = new System.Drawing.Point(6, 57);
            this.pnlSearchGrid.Name = "pnlSearchGrid";
            this.pnlSearchGrid.Size = new System.Drawing.Size(639, 269);
            this.pnlSearchGrid.TabIndex = 2;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(569, 332);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Location = new System.Drawing.Point(488, 332);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 3;
            this.btnOk.Text = "OK";
            // 
            // CrmFavouriteLookupDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.pnlSearchGrid);
            this.Controls.Add(this.pnlDialogTitleBar);
            this.Name = "CrmFavouriteLookupDialog";
            this.Size = new System.Drawing.Size(651, 361);
            this.ResumeLayout(false);

        }

        #endregion

        private CYRETIX.Sequoia.Controls.WinForms.DialogTitleBar pnlDialogTitleBar;
        private System.Windows.Forms.Panel pnlSearchGrid;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.ButtonCore btnCancel;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.ButtonCore btnOk;
    }
}
