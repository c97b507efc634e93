namespace CYRETIX.Sequoia.Controls.WinForms.QueryBuilder.Input.CtcMovementInput
{
    partial class QueryBuilderLookupEditControl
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
            this.SuspendLayout();
            // 
            // QueryBuilderLookupEditControl
            // 
            this.Name = "QueryBuilderLookupEditControl";
            this.Size = new System.Drawing.Size(155, 27);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
