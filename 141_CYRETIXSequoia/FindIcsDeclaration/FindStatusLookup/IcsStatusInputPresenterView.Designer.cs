namespace CYRETIX.Sequoia.Client.Ics.FindIcsDeclaration.FindStatusLookup
{
	partial class IcsStatusInputPresenterView
	{
		private System.ComponentModel.IContainer components;
		private CYRETIX.Sequoia.Controls.WinForms.QueryBuilder.Input.CtcMovementInput.QueryBuilderLookupEditControl singleLookUpEdit;
		private System.Windows.Forms.BindingSource icsMovementStatusInputViewObjectBindingSource;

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
			this.components = new System.ComponentModel.Container();
			this.singleLookUpEdit = new CYRETIX.Sequoia.Controls.WinForms.QueryBuilder.Input.CtcMovementInput.QueryBuilderLookupEditControl();
			this.icsMovementStatusInputViewObjectBindingSource = new System.Windows.Forms.BindingSource(this.components);
			((System.ComponentModel.ISupportInitialize)(this.singleLookUpEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.icsMovementStatusInputViewObjectBindingSource)).BeginInit();
			this.SuspendLayout();
			// 
			// singleLookUpEdit
			// 
			this.singleLookUpEdit.Dock = System.Windows.Forms.DockStyle.Fill;
			this.singleLookUpEdit.Location = new System.Drawing.Point(0, 0);
			this.singleLookUpEdit.Name = "singleLookUpEdit";
			this.singleLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.singleLookUpEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
				new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Description", "Description")});
			this.singleLookUpEdit.Properties.NullText = "";
			this.singleLookUpEdit.Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.AutoComplete;
			this.singleLookUpEdit.Properties.ShowFooter = false;
			this.singleLookUpEdit.Properties.ShowHeader = false;
			this.singleLookUpEdit.Properties.ShowLines = false;
			this.singleLookUpEdit.Size = new System.Drawing.Size(155, 20);
			this.singleLookUpEdit.TabIndex = 0;
			// 
			// icsMovementStatusInputViewObjectBindingSource
			// 
			this.icsMovementStatusInputViewObjectBindingSource.DataSource = typeof(IcsStatusInputViewObject);
			// 
			// IcsStatusInputPresenterView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.singleLookUpEdit);
			this.Name = "IcsStatusInputPresenterView";
			this.Size = new System.Drawing.Size(155, 27);
			((System.ComponentModel.ISupportInitialize)(this.singleLookUpEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.icsMovementStatusInputViewObjectBindingSource)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
