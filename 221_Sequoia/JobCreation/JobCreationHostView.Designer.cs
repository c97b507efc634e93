namespace CYRETIX.Sequoia.Client.Job.JobCreation
{
	partial class JobCreationHostView
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; 
		/// otherwise, false.</param>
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
			this.dtbJobCreation = new CYRETIX.Sequoia.Controls.WinForms.DialogTitleBar();
			this.pnlSupplementaryControls = new DevExpress.XtraEditors.PanelControl();
			this.tabCreateJobOptions = new DevExpress.XtraTab.XtraTabControl();
			this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
			this.btnCreate = new DevExpress.XtraEditors.SimpleButton();
			((System.ComponentModel.ISupportInitialize)(this.pnlSupplementaryControls)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tabCreateJobOptions)).BeginInit();
			this.SuspendLayout();
			// 
			// dtbJobCreation
			// 
			this.dtbJobCreation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.dtbJobCreation.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
			this.dtbJobCreation.Description = "Create new Job or link to an existing Job.";
			this.dtbJobCreation.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dtbJobCreation.Location = new System.Drawing.Point(0, 0);
			this.dtbJobCreation.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.dtbJobCreation.Name = "dtbJobCreation";
			this.dtbJobCreation.Size = new System.Drawing.Size(640, 50);
			this.dtbJobCreation.TabIndex = 0;
			this.dtbJobCreation.TabStop = false;
			this.dtbJobCreation.Title = "New Job";
			// 
			// pnlSupplementaryControls
			// 
			this.pnlSupplementaryControls.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.pnlSupplementaryControls.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.pnlSupplementaryControls.Location = new System.Drawing.Point(15, 60);
			this.pnlSupplementaryControls.Name = "pnlSupplementaryControls";
			this.pnlSupplementaryControls.Size = new System.Drawing.Size(610, 33);
			this.pnlSupplementaryControls.TabIndex = 1;
			// 
			// tabCreateJobOptions
			// 
			this.tabCreateJobOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.tabCreateJobOptions.Location = new System.Drawing.Point(15, 99);
			this.tabCreateJobOptions.Name = "tabCreateJobOptions";
			this.tabCreateJobOptions.Size = new System.Drawing.Size(610, 314);
			this.tabCreateJobOptions.TabIndex = 2;
			this.tabCreateJobOptions.TabStop = false;
			this.tabCreateJobOptions.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.OnSelectedPageChanged);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(545, 419);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 4;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Leave += new System.EventHandler(this.OnBtnCancelLeave);
			// 
			// btnCreate
			// 
			this.btnCreate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCreate.Location = new System.Drawing.Point(463, 419);
			this.btnCreate.Name = "btnCreate";
			this.btnCreate.Size = new System.Drawing.Size(75, 23);
			this.btnCreate.TabIndex = 3;
			this.btnCreate.Text = "OK";
			this.btnCreate.Click += new System.EventHandler(this.OnCreateClick);
			// 
			// JobCreationHostView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnCreate);
			this.Controls.Add(this.tabCreateJobOptions);
			this.Controls.Add(this.pnlSupplementaryControls);
			this.Controls.Add(this.dtbJobCreation);
			this.Name = "JobCreationHostView";
			this.Size = new System.Drawing.Size(640, 450);
			((System.ComponentModel.ISupportInitialize)(this.pnlSupplementaryControls)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tabCreateJobOptions)).EndInit();
			this.ResumeLayout(false);
		}
		
		#endregion
		
		private CYRETIX.Sequoia.Controls.WinForms.DialogTitleBar dtbJobCreation;
		private DevExpress.XtraEditors.PanelControl pnlSupplementaryControls;
		private DevExpress.XtraTab.XtraTabControl tabCreateJobOptions;
		private DevExpress.XtraEditors.SimpleButton btnCancel;
		private DevExpress.XtraEditors.SimpleButton btnCreate;
	}
}
