namespace CYRETIX.Sequoia.Client.Customs.UK.DeclarationItemEditor
{
	partial class ItemTemplateLookupDialog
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
			this.pnlDialogTitleBar = new CYRETIX.Sequoia.Controls.WinForms.DialogTitleBar();
			this.btnSearch = new DevExpress.XtraEditors.ButtonEdit();
			this.pnlSearchGrid = new System.Windows.Forms.Panel();
			this.btnCancel = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.ButtonCore();
			this.btnOk = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.ButtonCore();
			((System.ComponentModel.ISupportInitialize)(this.btnSearch.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// pnlDialogTitleBar
			// 
			this.pnlDialogTitleBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.pnlDialogTitleBar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
			this.pnlDialogTitleBar.Description = "[Description]";
			this.pnlDialogTitleBar.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.pnlDialogTitleBar.Location = new System.Drawing.Point(0, 0);
			this.pnlDialogTitleBar.Margin = new System.Windows.Forms.Padding(4);
			this.pnlDialogTitleBar.Name = "pnlDialogTitleBar";
			this.pnlDialogTitleBar.Size = new System.Drawing.Size(400, 50);
			this.pnlDialogTitleBar.TabIndex = 0;
			this.pnlDialogTitleBar.Title = "[Title]";
			// 
			// btnSearch
			// 
			this.btnSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.btnSearch.Location = new System.Drawing.Point(6, 56);
			this.btnSearch.Name = "btnSearch";
			this.btnSearch.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, global::CYRETIX.Sequoia.Client.Customs.UK.Properties.Resources.declarationFindImage, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), new DevExpress.Utils.SerializableAppearanceObject(), "", null, null),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Right)});
			this.btnSearch.Size = new System.Drawing.Size(388, 22);
			this.btnSearch.TabIndex = 1;
			this.btnSearch.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.OnSearchControlButtonClick);
			this.btnSearch.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnSearchControlKeyUp);
			this.btnSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.btnSearch_KeyDown);
			// 
			// pnlSearchGrid
			// 
			this.pnlSearchGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.pnlSearchGrid.Location = new System.Drawing.Point(6, 84);
			this.pnlSearchGrid.Name = "pnlSearchGrid";
			this.pnlSearchGrid.Size = new System.Drawing.Size(388, 131);
			this.pnlSearchGrid.TabIndex = 2;
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right))); ;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(318, 221);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 4;
			this.btnCancel.Text = "Cancel";
			// 
			// btnOk
			// 
			this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right))); ;
			this.btnOk.Location = new System.Drawing.Point(237, 221);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(75, 23);
			this.btnOk.TabIndex = 3;
			this.btnOk.Text = "OK";
			// 
			// ItemTemplateLookupDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.pnlSearchGrid);
			this.Controls.Add(this.btnSearch);
			this.Controls.Add(this.pnlDialogTitleBar);
			this.Name = "ItemTemplateLookupDialog";
			this.Size = new System.Drawing.Size(400, 250);
			this.Load += new System.EventHandler(this.OnViewLoad);
			((System.ComponentModel.ISupportInitialize)(this.btnSearch.Properties)).EndInit();
			this.ResumeLayout(false);

		}

        #endregion

        private CYRETIX.Sequoia.Controls.WinForms.DialogTitleBar pnlDialogTitleBar;
        private DevExpress.XtraEditors.ButtonEdit btnSearch;
        private System.Windows.Forms.Panel pnlSearchGrid;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.ButtonCore btnCancel;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.ButtonCore btnOk;
    }
}
