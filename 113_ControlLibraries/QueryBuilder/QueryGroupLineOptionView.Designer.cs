namespace CYRETIX.Sequoia.Controls.WinForms.QueryBuilder
{
    partial class QueryGroupLineOptionView
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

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
            this.btnAddGroup = new DevExpress.XtraEditors.SimpleButton();
            this.lueGroupOperator = new DevExpress.XtraEditors.LookUpEdit();
            ((System.ComponentModel.ISupportInitialize)(this.lueGroupOperator.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btnAddGroup
            // 
            this.btnAddGroup.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnAddGroup.Location = new System.Drawing.Point(322, 0);
            this.btnAddGroup.Name = "btnAddGroup";
            this.btnAddGroup.Size = new System.Drawing.Size(75, 23);
            this.btnAddGroup.TabIndex = 0;
            this.btnAddGroup.Text = "Add Group";
            this.btnAddGroup.Visible = false;
            // 
            // lueGroupOperator
            // 
            this.lueGroupOperator.Location = new System.Drawing.Point(151, 1);
            this.lueGroupOperator.Name = "lueGroupOperator";
            this.lueGroupOperator.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.lueGroupOperator.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFitResizePopup;
            this.lueGroupOperator.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueGroupOperator.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("DisplayValue", "", 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)});
            this.lueGroupOperator.Properties.DropDownRows = 2;
            this.lueGroupOperator.Properties.NullText = "";
            this.lueGroupOperator.Properties.NullValuePrompt = "And/Or?";
            this.lueGroupOperator.Properties.PopupFormMinSize = new System.Drawing.Size(10, 10);
            this.lueGroupOperator.Properties.ShowFooter = false;
            this.lueGroupOperator.Properties.ShowHeader = false;
            this.lueGroupOperator.Properties.ShowLines = false;
            this.lueGroupOperator.Size = new System.Drawing.Size(64, 20);
            this.lueGroupOperator.TabIndex = 1;
            this.lueGroupOperator.Visible = false;
            this.lueGroupOperator.Popup += new System.EventHandler(this.OnLookupEditPopup);
            // 
            // QueryGroupLineOptionView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lueGroupOperator);
            this.Controls.Add(this.btnAddGroup);
            this.DoubleBuffered = true;
            this.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Name = "QueryGroupLineOptionView";
            this.Size = new System.Drawing.Size(400, 23);
            ((System.ComponentModel.ISupportInitialize)(this.lueGroupOperator.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton btnAddGroup;
        private DevExpress.XtraEditors.LookUpEdit lueGroupOperator;
    }
}
