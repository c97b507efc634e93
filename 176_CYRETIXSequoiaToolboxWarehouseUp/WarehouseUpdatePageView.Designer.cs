namespace CYRETIX.Sequoia.Toolbox.WarehouseUpdate
{
    partial class WarehouseUpdatePageView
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

        private void InitializeComponent()
        {
            this.grpViewMain = new DevExpress.XtraEditors.GroupControl();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblMessageQueue = new System.Windows.Forms.Label();
            this.lblMessageQueueName = new System.Windows.Forms.Label();
            this.btnWarehouseUpdateProcess = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.grpViewMain)).BeginInit();
            this.grpViewMain.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpViewMain
            // 
            this.grpViewMain.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpViewMain.AppearanceCaption.Options.UseFont = true;
            this.grpViewMain.Controls.Add(this.tableLayoutPanel1);
            this.grpViewMain.Location = new System.Drawing.Point(1, 3);
            this.grpViewMain.Name = "grpViewMain";
            this.grpViewMain.Size = new System.Drawing.Size(470, 90);
            this.grpViewMain.TabIndex = 7;
            this.grpViewMain.Text = "Warehouse Update";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 28.57143F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 38.19743F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.2618F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Controls.Add(this.lblMessageQueue, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblMessageQueueName, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnWarehouseUpdateProcess, 2, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(2, 31);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(466, 57);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // lblMessageQueue
            // 
            this.lblMessageQueue.AutoSize = true;
            this.lblMessageQueue.BackColor = System.Drawing.Color.Transparent;
            this.lblMessageQueue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMessageQueue.ForeColor = System.Drawing.Color.Black;
            this.lblMessageQueue.Location = new System.Drawing.Point(136, 3);
            this.lblMessageQueue.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.lblMessageQueue.Name = "lblMessageQueue";
            this.lblMessageQueue.Size = new System.Drawing.Size(171, 54);
            this.lblMessageQueue.TabIndex = 14;
            // 
            // lblMessageQueueName
            // 
            this.lblMessageQueueName.AutoSize = true;
            this.lblMessageQueueName.BackColor = System.Drawing.Color.Transparent;
            this.lblMessageQueueName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMessageQueueName.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblMessageQueueName.Location = new System.Drawing.Point(3, 3);
            this.lblMessageQueueName.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.lblMessageQueueName.Name = "lblMessageQueueName";
            this.lblMessageQueueName.Size = new System.Drawing.Size(127, 54);
            this.lblMessageQueueName.TabIndex = 13;
            this.lblMessageQueueName.Text = "Message Queue Name";
            // 
            // btnWarehouseUpdateProcess
            // 
            this.btnWarehouseUpdateProcess.Location = new System.Drawing.Point(313, 3);
            this.btnWarehouseUpdateProcess.Name = "btnWarehouseUpdateProcess";
            this.btnWarehouseUpdateProcess.Size = new System.Drawing.Size(150, 22);
            this.btnWarehouseUpdateProcess.TabIndex = 44;
            this.btnWarehouseUpdateProcess.Text = "WarehouseUpdate Process";
            // 
            // WarehouseUpdatePageView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpViewMain);
            this.Name = "WarehouseUpdatePageView";
            this.Size = new System.Drawing.Size(474, 96);
            ((System.ComponentModel.ISupportInitialize)(this.grpViewMain)).EndInit();
            this.grpViewMain.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.GroupControl grpViewMain;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lblMessageQueueName;
        private System.Windows.Forms.Label lblMessageQueue;
        private DevExpress.XtraEditors.SimpleButton btnWarehouseUpdateProcess;
    }
}
