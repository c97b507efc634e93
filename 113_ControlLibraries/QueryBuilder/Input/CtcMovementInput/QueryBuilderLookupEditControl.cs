/*
 * Subclasses the DevExpress lookup editor so operators can name it as their input type.
 */
namespace CYRETIX.Sequoia.Controls.WinForms.QueryBuilder.Input.CtcMovementInput
{
    public partial class QueryBuilderLookupEditControl : DevExpress.XtraEditors.LookUpEdit
    {
        public QueryBuilderLookupEditControl()
        {
            InitializeComponent();
        }
    }


}
