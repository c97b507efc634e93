namespace CYRETIX.Sequoia.Client.CustomsWarehousing.ImportWarehouseRemovalDataEditor
{
  partial class ImportWarehouseRemovalDataView
  {
    private System.ComponentModel.IContainer components = null;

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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportWarehouseRemovalDataView));
      DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
      this.dlgTitle = new CYRETIX.Sequoia.Controls.WinForms.DialogTitleBar();
      this.lblDepositor = new DevExpress.XtraEditors.LabelControl();
      this.lblSite = new DevExpress.XtraEditors.LabelControl();
      this.grpFileImport = new System.Windows.Forms.GroupBox();
      this.cboTranslators = new DevExpress.XtraEditors.ComboBoxEdit();
      this.beExternalFile = new DevExpress.XtraEditors.ButtonEdit();
      this.lblTranslator = new DevExpress.XtraEditors.LabelControl();
      this.lblDataSource = new DevExpress.XtraEditors.LabelControl();
      this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
      this.btnOk = new DevExpress.XtraEditors.SimpleButton();
      this.btnDepositor = new DevExpress.XtraEditors.ButtonEdit();
      this.lueWarehouseSite = new DevExpress.XtraEditors.LookUpEdit();
      this.grpFileImport.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.cboTranslators.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.beExternalFile.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.btnDepositor.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lueWarehouseSite.Properties)).BeginInit();
      this.SuspendLayout();
      // 
      // dlgTitle
      // 
      this.dlgTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.dlgTitle.BackColor = System.Drawing.Color.FromArgb(102, 147, 207);
      this.dlgTitle.Description = "Upload customs warehouse removal data from an external file";
      this.dlgTitle.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.dlgTitle.Location = new System.Drawing.Point(0, 0);
      this.dlgTitle.Margin = new System.Windows.Forms.Padding(4);
      this.dlgTitle.Name = "dlgTitle";
      this.dlgTitle.Size = new System.Drawing.Size(500, 50);
      this.dlgTitle.TabIndex = 0;
      this.dlgTitle.Title = "Import Removal Data";
      // 
      // lblDepositor
      // 
      this.lblDepositor.Location = new System.Drawing.Point(14, 68);
      this.lblDepositor.Name = "lblDepositor";
      this.lblDepositor.Size = new System.Drawing.Size(50, 13);
      this.lblDepositor.TabIndex = 1;
      this.lblDepositor.Text = "Depositor:";
      // 
      // lblSite
      // 
      this.lblSite.Location = new System.Drawing.Point(42, 95);
      this.lblSite.Name = "lblSite";
      this.lblSite.Size = new System.Drawing.Size(22, 13);
      this.lblSite.TabIndex = 3;
      this.lblSite.Text = "Site:";
      // 
      // grpFileImport
      // 
      this.grpFileImport.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.grpFileImport.Controls.Add(this.cboTranslators);
      this.grpFileImport.Controls.Add(this.beExternalFile);
      this.grpFileImport.Controls.Add(this.lblTranslator);
      this.grpFileImport.Controls.Add(this.lblDataSource);
      this.grpFileImport.ForeColor = System.Drawing.Color.CornflowerBlue;
      this.grpFileImport.Location = new System.Drawing.Point(14, 125);
      this.grpFileImport.Name = "grpFileImport";
      this.grpFileImport.Size = new System.Drawing.Size(472, 100);
      this.grpFileImport.TabIndex = 5;
      this.grpFileImport.TabStop = false;
      this.grpFileImport.Text = "Import From File";
      // 
      // cboTranslators
      // 
      this.cboTranslators.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.cboTranslators.Location = new System.Drawing.Point(77, 54);
      this.cboTranslators.Name = "cboTranslators";
      this.cboTranslators.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.cboTranslators.Properties.NullText = "[Select the translator]";
      this.cboTranslators.Size = new System.Drawing.Size(389, 20);
      this.cboTranslators.TabIndex = 3;
      // 
      // beExternalFile
      // 
      this.beExternalFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.beExternalFile.Location = new System.Drawing.Point(77, 26);
      this.beExternalFile.Name = "beExternalFile";
      this.beExternalFile.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
      this.beExternalFile.Size = new System.Drawing.Size(389, 20);
      this.beExternalFile.TabIndex = 1;
      this.beExternalFile.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.OnDataSourceButtonClick);
      // 
      // lblTranslator
      // 
      this.lblTranslator.Appearance.ForeColor = System.Drawing.Color.Black;
      this.lblTranslator.Location = new System.Drawing.Point(18, 58);
      this.lblTranslator.Name = "lblTranslator";
      this.lblTranslator.Size = new System.Drawing.Size(53, 13);
      this.lblTranslator.TabIndex = 2;
      this.lblTranslator.Text = "Translator:";
      // 
      // lblDataSource
      // 
      this.lblDataSource.Appearance.ForeColor = System.Drawing.Color.Black;
      this.lblDataSource.Location = new System.Drawing.Point(8, 30);
      this.lblDataSource.Name = "lblDataSource";
      this.lblDataSource.Size = new System.Drawing.Size(63, 13);
      this.lblDataSource.TabIndex = 0;
      this.lblDataSource.Text = "Data Source:";
      // 
      // btnCancel
      // 
      this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnCancel.Location = new System.Drawing.Point(411, 239);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new System.Drawing.Size(75, 23);
      this.btnCancel.TabIndex = 7;
      this.btnCancel.Text = "Cancel";
      // 
      // btnOk
      // 
      this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnOk.Location = new System.Drawing.Point(330, 239);
      this.btnOk.Name = "btnOk";
      this.btnOk.Size = new System.Drawing.Size(75, 23);
      this.btnOk.TabIndex = 6;
      this.btnOk.Text = "OK";
      // 
      // btnDepositor
      // 
      this.btnDepositor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.btnDepositor.EditValue = "Enter a Short Code, TIN or Account Name";
      this.btnDepositor.Location = new System.Drawing.Point(70, 64);
      this.btnDepositor.Name = "btnDepositor";
      this.btnDepositor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleLeft, ((System.Drawing.Image)(resources.GetObject("btnDepositor.Properties.Buttons"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, "", null, null, false),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
      this.btnDepositor.Properties.NullText = "Enter a Short Code, TIN or Account Name";
      this.btnDepositor.Size = new System.Drawing.Size(416, 22);
      this.btnDepositor.TabIndex = 2;
      this.btnDepositor.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.OnDepositorButtonClick);
      this.btnDepositor.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnDepositorKeyPress);
      // 
      // lueWarehouseSite
      // 
      this.lueWarehouseSite.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.lueWarehouseSite.Location = new System.Drawing.Point(70, 91);
      this.lueWarehouseSite.Name = "lueWarehouseSite";
      this.lueWarehouseSite.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.lueWarehouseSite.Properties.NullText = "[Select the Warehouse Site]";
      this.lueWarehouseSite.Properties.ShowFooter = false;
      this.lueWarehouseSite.Size = new System.Drawing.Size(259, 20);
      this.lueWarehouseSite.TabIndex = 4;
      // 
      // ImportWarehouseRemovalDataView
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.lueWarehouseSite);
      this.Controls.Add(this.btnDepositor);
      this.Controls.Add(this.btnCancel);
      this.Controls.Add(this.btnOk);
      this.Controls.Add(this.grpFileImport);
      this.Controls.Add(this.lblSite);
      this.Controls.Add(this.lblDepositor);
      this.Controls.Add(this.dlgTitle);
      this.Name = "ImportWarehouseRemovalDataView";
      this.Size = new System.Drawing.Size(500, 270);
      this.grpFileImport.ResumeLayout(false);
      this.grpFileImport.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.cboTranslators.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.beExternalFile.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.btnDepositor.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lueWarehouseSite.Properties)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion

    private CYRETIX.Sequoia.Controls.WinForms.DialogTitleBar dlgTitle;
    private DevExpress.XtraEditors.LabelControl lblDepositor;
    private DevExpress.XtraEditors.LabelControl lblSite;
    private System.Windows.Forms.GroupBox grpFileImport;
    private DevExpress.XtraEditors.SimpleButton btnCancel;
    private DevExpress.XtraEditors.SimpleButton btnOk;
    private DevExpress.XtraEditors.ButtonEdit btnDepositor;
    private DevExpress.XtraEditors.LookUpEdit lueWarehouseSite;
    private DevExpress.XtraEditors.ButtonEdit beExternalFile;
    private DevExpress.XtraEditors.LabelControl lblTranslator;
    private DevExpress.XtraEditors.LabelControl lblDataSource;
    private DevExpress.XtraEditors.ComboBoxEdit cboTranslators;
  }
}
