namespace CYRETIX.Sequoia.Client.Transportation.CollectionNoteTask
{
    partial class CollectionNoteActionViewTask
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CollectionNoteActionViewTask));
            this.btnCreateCollectionNote = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.pbTaskComplete)).BeginInit();
            this.SuspendLayout();
            // 
            // pbTaskComplete
            // 
            this.pbTaskComplete.Location = new System.Drawing.Point(554, 23);
            // 
            // imlCompletedTaskImageList
            // 
            this.imlCompletedTaskImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imlCompletedTaskImageList.ImageStream")));
            this.imlCompletedTaskImageList.Images.SetKeyName(0, "");
            this.imlCompletedTaskImageList.Images.SetKeyName(1, "");
            // 
            // btnCreateCollectionNote
            // 
            this.btnCreateCollectionNote.Image = CYRETIX.Sequoia.Client.Transportation.Properties.Resources.Document2New;
            this.btnCreateCollectionNote.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnCreateCollectionNote.Location = new System.Drawing.Point(16, 23);
            this.btnCreateCollectionNote.Name = "btnCreateCollectionNote";
            this.btnCreateCollectionNote.Size = new System.Drawing.Size(145, 50);
            this.btnCreateCollectionNote.TabIndex = 2;
            this.btnCreateCollectionNote.Text = "Create Collection Note";
            // 
            // CollectionNoteActionViewTask
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.btnCreateCollectionNote);
            this.Name = "CollectionNoteActionViewTask";
            this.Size = new System.Drawing.Size(609, 77);
            this.CloseButtonClicked += new System.EventHandler(this.OnCloseButtonClicked);
            this.Controls.SetChildIndex(this.pbTaskComplete, 0);
            this.Controls.SetChildIndex(this.btnCreateCollectionNote, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pbTaskComplete)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton btnCreateCollectionNote;
    }
}
