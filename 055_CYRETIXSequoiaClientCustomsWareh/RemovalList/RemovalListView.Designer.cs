namespace CYRETIX.Sequoia.Client.CustomsWarehousing.RemovalList
{
    partial class RemovalListView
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
            this.dtbTitleBar = new CYRETIX.Sequoia.Controls.WinForms.DialogTitleBar();
            this.pnlList = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // dtbTitleBar
            // 
            this.dtbTitleBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dtbTitleBar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
            this.dtbTitleBar.Description = "Removals associated to declaration";
            this.dtbTitleBar.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtbTitleBar.Location = new System.Drawing.Point(0, 0);
            this.dtbTitleBar.Margin = new System.Windows.Forms.Padding(4);
            this.dtbTitleBar.Name = "dtbTitleBar";
            this.dtbTitleBar.Size = new System.Drawing.Size(450, 50);
            this.dtbTitleBar.TabIndex = 0;
            this.dtbTitleBar.Title = "Removals";
            // 
            // pnlList
            // 
            this.pnlList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlList.Location = new System.Drawing.Point(0, 51);
            this.pnlList.Name = "pnlList";
            this.pnlList.Size = new System.Drawing.Size(450, 269);
            this.pnlList.TabIndex = 1;
            // 
            // RemovalListView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlList);
            this.Controls.Add(this.dtbTitleBar);
            this.Name = "RemovalListView";
            this.Size = new System.Drawing.Size(450, 320);
            this.ResumeLayout(false);

        }

        #endregion

        private CYRETIX.Sequoia.Controls.WinForms.DialogTitleBar dtbTitleBar;
        private System.Windows.Forms.Panel pnlList;
    }
}
