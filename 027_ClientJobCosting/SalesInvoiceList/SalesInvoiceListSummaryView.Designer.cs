namespace CYRETIX.Sequoia.Client.JobCosting.SalesInvoiceList {
   partial class SalesInvoiceListSummaryView {
      /// <summary> 
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.IContainer components = null;

      /// <summary>
      /// Releases the unmanaged resources used by the <see cref="T:System.Windows.Forms.UserControl"></see> and optionally releases the managed resources.
      /// </summary>
      /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
      protected override void Dispose(bool disposing) {
         if (disposing && (components != null)) {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #region Component Designer generated code

      /// <summary> 
      /// Required method for Designer support - do not modify 
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent() {
         this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
         this.SuspendLayout();
         // 
         // labelControl1
         // 
         this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Bold);
         this.labelControl1.Appearance.ForeColor = System.Drawing.Color.LightSteelBlue;
         this.labelControl1.Location = new System.Drawing.Point(8, 8);
         this.labelControl1.Name = "labelControl1";
         this.labelControl1.Size = new System.Drawing.Size(348, 29);
         this.labelControl1.TabIndex = 2;
         this.labelControl1.Text = "Sales Invoices / Credit Notes";
         // 
         // SalesInvoiceListSummaryView
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.BackColor = System.Drawing.Color.White;
         this.Controls.Add(this.labelControl1);
         this.Name = "SalesInvoiceListSummaryView";
         this.Size = new System.Drawing.Size(945, 166);
         this.ResumeLayout(false);
         this.PerformLayout();

      }

      #endregion

      private DevExpress.XtraEditors.LabelControl labelControl1;

      int ISalesInvoiceListSummaryView.Height {
         get { return Height; }
         set { Height = value; }
      }
   }

}
