namespace CYRETIX.Sequoia.Client.Ctc.TransitMovementEditor.MovementTasks
{
	partial class CtcTaskHostView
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
			this.pnlHost = new System.Windows.Forms.Panel();
			this.SuspendLayout();
			// 
			// pnlHost
			// 
			this.pnlHost.BackColor = System.Drawing.Color.Transparent;
			this.pnlHost.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlHost.Location = new System.Drawing.Point(0, 0);
			this.pnlHost.Name = "pnlHost";
			this.pnlHost.Size = new System.Drawing.Size(150, 150);
			this.pnlHost.TabIndex = 1;
			// 
			// CtcTaskHostView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.pnlHost);
			this.Name = "CtcTaskHostView";
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Panel pnlHost;
	}
}
