namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.CommodityDocumentSelection
{
  partial class CdsCommodityDocumentSelectionView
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
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CdsCommodityDocumentSelectionView));
      this.dtbDeclarationError = new CYRETIX.Sequoia.Controls.WinForms.DialogTitleBar();
      this.treDocumentList = new DevExpress.XtraTreeList.TreeList();
      this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
      this.btnOk = new DevExpress.XtraEditors.SimpleButton();
      this.ImlStateImageList = new System.Windows.Forms.ImageList(this.components);
      ((System.ComponentModel.ISupportInitialize)(this.treDocumentList)).BeginInit();
      this.SuspendLayout();
      // 
      // dtbDeclarationError
      // 
      this.dtbDeclarationError.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.dtbDeclarationError.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
      this.dtbDeclarationError.Description = "Choose which of the following documents should be declared.";
      this.dtbDeclarationError.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.dtbDeclarationError.Location = new System.Drawing.Point(0, 0);
      this.dtbDeclarationError.Margin = new System.Windows.Forms.Padding(4);
      this.dtbDeclarationError.Name = "dtbDeclarationError";
      this.dtbDeclarationError.Size = new System.Drawing.Size(723, 52);
      this.dtbDeclarationError.TabIndex = 0;
      this.dtbDeclarationError.Title = "Required Document / Certificates";
      // 
      // treDocumentList
      // 
      this.treDocumentList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.treDocumentList.Location = new System.Drawing.Point(8, 60);
      this.treDocumentList.Name = "treDocumentList";
      this.treDocumentList.OptionsBehavior.Editable = false;
      this.treDocumentList.OptionsMenu.EnableColumnMenu = false;
      this.treDocumentList.OptionsMenu.EnableFooterMenu = false;
      this.treDocumentList.OptionsSelection.EnableAppearanceFocusedCell = false;
      this.treDocumentList.OptionsView.ShowButtons = false;
      this.treDocumentList.OptionsView.ShowCheckBoxes = true;
      this.treDocumentList.OptionsView.ShowColumns = false;
      this.treDocumentList.OptionsView.ShowFocusedFrame = false;
      this.treDocumentList.OptionsView.ShowHorzLines = false;
      this.treDocumentList.OptionsView.ShowIndicator = false;
      this.treDocumentList.OptionsView.ShowRoot = false;
      this.treDocumentList.Size = new System.Drawing.Size(707, 458);
      this.treDocumentList.TabIndex = 1;
      this.treDocumentList.TreeLevelWidth = 12;
      this.treDocumentList.TreeLineStyle = DevExpress.XtraTreeList.LineStyle.Percent50;
      // 
      // btnCancel
      // 
      this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnCancel.Location = new System.Drawing.Point(640, 524);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new System.Drawing.Size(75, 23);
      this.btnCancel.TabIndex = 5;
      this.btnCancel.Text = "Cancel";
      this.btnCancel.Click += new System.EventHandler(this.OnCancelButtonClick);
      // 
      // btnOk
      // 
      this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnOk.Location = new System.Drawing.Point(559, 524);
      this.btnOk.Name = "btnOk";
      this.btnOk.Size = new System.Drawing.Size(75, 23);
      this.btnOk.TabIndex = 4;
      this.btnOk.Text = "OK";
      this.btnOk.Click += new System.EventHandler(this.OnOkButtonClick);
      // 
      // ImlStateImageList
      // 
      this.ImlStateImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ImlStateImageList.ImageStream")));
      this.ImlStateImageList.TransparentColor = System.Drawing.Color.Transparent;
      this.ImlStateImageList.Images.SetKeyName(0, "Folder.png");
      // 
      // CdsCommodityDocumentSelectionView
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.treDocumentList);
      this.Controls.Add(this.btnOk);
      this.Controls.Add(this.btnCancel);
      this.Controls.Add(this.dtbDeclarationError);
      this.Name = "CdsCommodityDocumentSelectionView";
      this.Size = new System.Drawing.Size(723, 552);
      ((System.ComponentModel.ISupportInitialize)(this.treDocumentList)).EndInit();
      this.ResumeLayout(false);

    }

    #endregion

    private CYRETIX.Sequoia.Controls.WinForms.DialogTitleBar dtbDeclarationError;
    private DevExpress.XtraTreeList.TreeList treDocumentList;
    private DevExpress.XtraEditors.SimpleButton btnCancel;
    private DevExpress.XtraEditors.SimpleButton btnOk;
    private System.Windows.Forms.ImageList ImlStateImageList;
  }
}
