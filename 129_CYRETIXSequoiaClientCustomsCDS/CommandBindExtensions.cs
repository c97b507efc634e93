// Written for the build: CdsDocumentUploadView binds its buttons as command.Bind(button); the binder that does it is
// 203's SimpleButtonClickCommandBinder.Bind(command, button), called here in the form the view uses.
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using DevExpress.XtraEditors;

namespace CYRETIX.Sequoia.Client.Customs.CDS
{
    public static class CommandBindExtensions
    {
        public static void Bind(this ICommand command, SimpleButton target)
        {
            SimpleButtonClickCommandBinder.Bind(command, target);
        }
    }
}
