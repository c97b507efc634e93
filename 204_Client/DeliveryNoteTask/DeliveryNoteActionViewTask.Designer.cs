namespace CYRETIX.Sequoia.Client.Transportation.DeliveryNoteTask {
    partial class DeliveryNoteActionViewTask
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
            this.btnCreateDeliveryNote = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.pbTaskComplete)).BeginInit();
            this.SuspendLayout();
            // 
            // pbTaskComplete
            //
            this.pbTaskComplete.Location = new System.Drawing.Point(554, 23);
            // 
            // imlCompletedTaskImageList
            // 
            this.imlCompletedTaskImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imlCompletedTaskImageList.ImageSize = new System.Drawing.Size(47, 43);
            this.imlCompletedTaskImageList.ImageStream = null;
            // 
            // btnCreateDeliveryNote
            // 
            this.btnCreateDeliveryNote.Image = CYRETIX.Sequoia.Client.Transportation.Properties.Resources.Document2New;
            this.btnCreateDeliveryNote.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnCreateDeliveryNote.Location = new System.Drawing.Point(16, 23);
            this.btnCreateDeliveryNote.Name = "btnCreateDeliveryNote";
            this.btnCreateDeliveryNote.Size = new System.Drawing.Size(145, 50);
            this.btnCreateDeliveryNote.TabIndex = 2;
            this.btnCreateDeliveryNote.Text = "Create Delivery Note";
            //
            // DeliveryNoteActionViewTask
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.btnCreateDeliveryNote);
            this.Name = "DeliveryNoteActionViewTask";
            this.Size = new System.Drawing.Size(609, 77);
            this.CloseButtonClicked += new System.EventHandler(this.OnCloseButtonClicked);
            this.Controls.SetChildIndex(this.pbTaskComplete, 0);
            this.Controls.SetChildIndex(this.btnCreateDeliveryNote, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pbTaskComplete)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton btnCreateDeliveryNote;
    }
}
