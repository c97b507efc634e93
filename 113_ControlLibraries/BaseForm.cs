// Written for the build: the form the client's windows and dialogs derive from (the client core's modal dialog service and
// window region form, the NCTS and UK customs dialogs, the WinForms client's shell), an XtraForm with nothing added.
using DevExpress.XtraEditors;

namespace CYRETIX.Sequoia.Controls.WinForms
{
    public class BaseForm : XtraForm
    {
    }
}
