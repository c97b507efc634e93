namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.DeclarationControls.DeclarationDataElement
{
    partial class DeclarationDataElementView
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
            pnlDataElementsToDisplay = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // pnlDataElementsToDisplay
            // 
            pnlDataElementsToDisplay.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pnlDataElementsToDisplay.Dock = System.Windows.Forms.DockStyle.Fill;
            pnlDataElementsToDisplay.Location = new System.Drawing.Point(0, 0);
            pnlDataElementsToDisplay.Name = "pnlDataElementsToDisplay";
            pnlDataElementsToDisplay.Size = new System.Drawing.Size(158, 158);
            pnlDataElementsToDisplay.TabIndex = 0;
            // 
            // DeclarationDataElementView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(pnlDataElementsToDisplay);
            this.Name = "DeclarationDataElementView";
            this.Size = new System.Drawing.Size(158, 158);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel pnlDataElementsToDisplay;
    }
}
