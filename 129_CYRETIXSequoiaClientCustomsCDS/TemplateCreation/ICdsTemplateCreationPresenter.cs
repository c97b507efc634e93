/*
 * Declares a modal dialog presenter whose ShowDialog takes a sequence of source objects and
 * returns the dialog result, plus a command for a blank template.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Customs.CDS.TemplateCreation
{
    public interface ICdsTemplateCreationPresenter : IModalDialogPresenter
    {
        MessageDialogResult ShowDialog(IEnumerable<object> objectToCreateFrom);
        ICommand CreateNewBlankTemplateCommand { get; }
    }
}
