namespace CYRETIX.Sequoia.Configuration.WcfConfiguration
{
	partial class WcfConfigurationUserControl
	{
		private System.ComponentModel.IContainer components;
		private DevExpress.XtraEditors.PanelControl panelControl1;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.CheckBox chkEnableDiagnostics;
		private FensaFen.UI.WinForms.ControlBindingManager cbmWcfConfiguration;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.label8 = new System.Windows.Forms.Label();
			this.chkEnableDiagnostics = new System.Windows.Forms.CheckBox();
			this.cbmWcfConfiguration = new FensaFen.UI.WinForms.ControlBindingManager(this.components);
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
			this.panelControl1.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cbmWcfConfiguration)).BeginInit();
			this.SuspendLayout();
			// 
			// panelControl1
			// 
			this.panelControl1.Controls.Add(this.tableLayoutPanel1);
			this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelControl1.Location = new System.Drawing.Point(0, 0);
			this.panelControl1.Name = "panelControl1";
			this.panelControl1.Size = new System.Drawing.Size(600, 108);
			this.panelControl1.TabIndex = 0;
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.ColumnCount = 3;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 160F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 336F));
			this.tableLayoutPanel1.Controls.Add(this.label8, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.chkEnableDiagnostics, 1, 0);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(2, 2);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 1;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 104F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(596, 104);
			this.tableLayoutPanel1.TabIndex = 4;
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(3, 0);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(98, 13);
			this.label8.TabIndex = 5;
			this.label8.Text = "Enable Diagnostics";
			// 
			// chkEnableDiagnostics
			// 
			this.chkEnableDiagnostics.AutoSize = true;
			this.chkEnableDiagnostics.Location = new System.Drawing.Point(163, 3);
			this.chkEnableDiagnostics.Name = "chkEnableDiagnostics";
			this.chkEnableDiagnostics.Size = new System.Drawing.Size(15, 14);
			this.chkEnableDiagnostics.TabIndex = 6;
			this.chkEnableDiagnostics.UseVisualStyleBackColor = true;
			// 
			// cbmWcfConfiguration
			// 
			this.cbmWcfConfiguration.BoundType = typeof(CYRETIX.Sequoia.Configuration.WcfConfiguration.WcfConfigurationManager);
			this.cbmWcfConfiguration.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.chkEnableDiagnostics, typeof(CYRETIX.Sequoia.Configuration.WcfConfiguration.WcfConfigurationManager), "IsDiagnosticsEnabled"));
			// 
			// WcfConfigurationUserControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.panelControl1);
			this.Name = "WcfConfigurationUserControl";
			this.Size = new System.Drawing.Size(600, 108);
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
			this.panelControl1.ResumeLayout(false);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.cbmWcfConfiguration)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion
	}
}
