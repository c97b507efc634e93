// Written for the build: the yes/no/blank drop-down that the ERTS and NCTS editor designers create, named by its callers; no
// file of the first commit declares it. Its items are "", "Yes" and "No" (set by the designers); the FensaFen binding reads and
// writes its DataBoundValue as a bool? (Yes = true, No = false, blank = null).
using DevExpress.XtraEditors;

namespace CYRETIX.Sequoia.Controls.WinForms
{
    public class YesNoNullDropDownBox : ComboBoxEdit
    {
        public object DataBoundValue
        {
            get
            {
                var text = EditValue as string;
                if (text == "Yes") return true;
                if (text == "No") return false;
                return null;
            }
            set
            {
                var flag = value as bool?;
                EditValue = flag.HasValue ? (flag.Value ? "Yes" : "No") : string.Empty;
            }
        }
    }
}
