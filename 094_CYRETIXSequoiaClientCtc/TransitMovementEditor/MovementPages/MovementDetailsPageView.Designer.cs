namespace CYRETIX.Sequoia.Client.Ctc.TransitMovementEditor.MovementPages
{
    partial class MovementDetailsPageView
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
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.pnlGoodsDetails = new System.Windows.Forms.Panel();
            this.pnlTasks = new DevExpress.XtraEditors.PanelControl();
            this.pnlHost.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlTasks)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlHost
            // 
            this.pnlHost.BackColor = System.Drawing.Color.Transparent;
            this.pnlHost.Controls.Add(this.tableLayoutPanel1);
            this.pnlHost.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlHost.Location = new System.Drawing.Point(0, 0);
            this.pnlHost.Name = "pnlHost";
            this.pnlHost.Size = new System.Drawing.Size(950, 543);
            this.pnlHost.TabIndex = 1;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Controls.Add(this.pnlGoodsDetails, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.pnlTasks, 0, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 201F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(950, 543);
            this.tableLayoutPanel1.TabIndex = 2;
            // 
            // pnlGoodsDetails
            // 
            this.pnlGoodsDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlGoodsDetails.Location = new System.Drawing.Point(0, 0);
            this.pnlGoodsDetails.Margin = new System.Windows.Forms.Padding(0);
            this.pnlGoodsDetails.Name = "pnlGoodsDetails";
            this.pnlGoodsDetails.Size = new System.Drawing.Size(950, 201);
            this.pnlGoodsDetails.TabIndex = 0;
            // 
            // pnlTasks
            // 
            this.pnlTasks.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTasks.Location = new System.Drawing.Point(0, 209);
            this.pnlTasks.Margin = new System.Windows.Forms.Padding(0);
            this.pnlTasks.Name = "pnlTasks";
            this.pnlTasks.Size = new System.Drawing.Size(950, 334);
            this.pnlTasks.TabIndex = 1;
            // 
            // MovementDetailsPageView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlHost);
            this.Name = "MovementDetailsPageView";
            this.Size = new System.Drawing.Size(950, 543);
            this.pnlHost.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlTasks)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel pnlHost;
        private System.Windows.Forms.Panel pnlGoodsDetails;
        private DevExpress.XtraEditors.PanelControl pnlTasks;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    }
}
