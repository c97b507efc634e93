namespace CYRETIX.Sequoia.Client.Ics.IcsMessage.MessageDetailImplementation
{
	partial class IcsTemporaryMessageDetailView
	{
		private System.ComponentModel.IContainer components;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// IcsTemporaryMessageDetailView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "IcsTemporaryMessageDetailView";
			this.Size = new System.Drawing.Size(526, 135);
			this.ResumeLayout(false);
		}
	}
}
