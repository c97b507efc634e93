namespace CYRETIX.Sequoia.Controls.WinForms
{
    partial class EntityLookupControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtDescription = new DevExpress.XtraEditors.ButtonEdit();
            this.txtCode = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCode.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // txtDescription
            // 
            this.txtDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDescription.Location = new System.Drawing.Point(50, 0);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtDescription.Properties.ReadOnly = true;
            this.txtDescription.Properties.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.OnDescriptionButtonPressed);
            this.txtDescription.Size = new System.Drawing.Size(225, 20);
            this.txtDescription.TabIndex = 0;
            this.txtDescription.TabStop = false;
            // 
            // txtCode
            // 
            this.txtCode.EditMask = "";
            this.txtCode.EditValue = "";
            this.txtCode.Location = new System.Drawing.Point(0, 0);
            this.txtCode.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtCode.Name = "txtCode";
            this.txtCode.TextBehavior.SelectAllOnEnter = true;
            this.txtCode.ShowPlaceHolders = true;
            this.txtCode.Size = new System.Drawing.Size(45, 20);
            this.txtCode.TabIndex = 0;
            this.txtCode.UseMaskAsDisplayFormat = false;
            this.txtCode.Validating += new System.ComponentModel.CancelEventHandler(this.OnCodeTextboxValidating);
            this.txtCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnCodeTextboxKeyPress);
            // 
            // EntityLookupControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.txtCode);
            this.Controls.Add(this.txtDescription);
            this.Name = "EntityLookupControl";
            this.Size = new System.Drawing.Size(275, 20);
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCode.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.ButtonEdit txtDescription;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtCode;
    }
}
