using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Client.Worksheet.Constants;
using CYRETIX.Sequoia.Controls.WinForms;
using CYRETIX.Sequoia.Client.Worksheet.Properties;

namespace CYRETIX.Sequoia.Client.Worksheet.ExistingTransitionalData
{
   partial class TransitionalDataDialog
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
         this.tlpWorksheetEditor = new System.Windows.Forms.TableLayoutPanel();
         this.pnlGrid = new System.Windows.Forms.Panel();
         this.dlgTitle = new CYRETIX.Sequoia.Controls.WinForms.DialogTitleBar();
         this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
         this.btnOk = new DevExpress.XtraEditors.SimpleButton();
         this.tlpWorksheetEditor.SuspendLayout();
         this.SuspendLayout();
         // 
         // tlpWorksheetEditor
         // 
         this.tlpWorksheetEditor.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
         this.tlpWorksheetEditor.ColumnCount = 8;
         this.tlpWorksheetEditor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
         this.tlpWorksheetEditor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
         this.tlpWorksheetEditor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
         this.tlpWorksheetEditor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
         this.tlpWorksheetEditor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
         this.tlpWorksheetEditor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
         this.tlpWorksheetEditor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 107F));
         this.tlpWorksheetEditor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
         this.tlpWorksheetEditor.Controls.Add(this.pnlGrid, 0, 1);
         this.tlpWorksheetEditor.Location = new System.Drawing.Point(0, 58);
         this.tlpWorksheetEditor.Name = "tlpWorksheetEditor";
         this.tlpWorksheetEditor.RowCount = 3;
         this.tlpWorksheetEditor.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 3F));
         this.tlpWorksheetEditor.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
         this.tlpWorksheetEditor.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 1F));
         this.tlpWorksheetEditor.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
         this.tlpWorksheetEditor.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
         this.tlpWorksheetEditor.Size = new System.Drawing.Size(1066, 417);
         this.tlpWorksheetEditor.TabIndex = 4;
         // 
         // pnlGrid
         // 
         this.pnlGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
         this.tlpWorksheetEditor.SetColumnSpan(this.pnlGrid, 8);
         this.pnlGrid.Location = new System.Drawing.Point(3, 6);
         this.pnlGrid.Name = "pnlGrid";
         this.pnlGrid.Size = new System.Drawing.Size(1060, 407);
         this.pnlGrid.TabIndex = 8;
         // 
         // dlgTitle
         // 
         this.dlgTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
         this.dlgTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
         this.dlgTitle.Description = "View worksheet transitional data.";
         this.dlgTitle.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.dlgTitle.Location = new System.Drawing.Point(4, 4);
         this.dlgTitle.Margin = new System.Windows.Forms.Padding(4);
         this.dlgTitle.Name = "dlgTitle";
         this.dlgTitle.Size = new System.Drawing.Size(1058, 50);
         this.dlgTitle.TabIndex = 5;
         this.dlgTitle.Title = "View Transitional Data";
         // 
         // btnCancel
         // 
         this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
         this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
         this.btnCancel.Location = new System.Drawing.Point(979, 481);
         this.btnCancel.Name = "btnCancel";
         this.btnCancel.Size = new System.Drawing.Size(75, 23);
         this.btnCancel.TabIndex = 9;
         this.btnCancel.Text = "Cancel";
         // 
         // btnOk
         // 
         this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
         this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
         this.btnOk.Location = new System.Drawing.Point(898, 481);
         this.btnOk.Name = "btnOk";
         this.btnOk.Size = new System.Drawing.Size(75, 23);
         this.btnOk.TabIndex = 8;
         this.btnOk.Text = "OK";
         // 
         // TransitionalDataDialog
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.btnCancel);
         this.Controls.Add(this.btnOk);
         this.Controls.Add(this.dlgTitle);
         this.Controls.Add(this.tlpWorksheetEditor);
         this.Name = "TransitionalDataDialog";
         this.Size = new System.Drawing.Size(1066, 515);
         this.tlpWorksheetEditor.ResumeLayout(false);
         this.ResumeLayout(false);
      }

      #endregion

      private System.Windows.Forms.TableLayoutPanel tlpWorksheetEditor;
      private System.Windows.Forms.Panel pnlGrid;
      private DialogTitleBar dlgTitle;
      private DevExpress.XtraEditors.SimpleButton btnCancel;
      private DevExpress.XtraEditors.SimpleButton btnOk;
   }
}
