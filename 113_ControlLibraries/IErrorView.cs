/*
 * Contract for an error view: activity name, message, error code and a retry command, plus the
 * text for its button.
 */
using System.Windows.Forms;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Controls.WinForms
{
    public interface IErrorView
    {
        string ActivityName { get; set; }
        string ErrorMessage { get; set; }
        string ButtonText { get; set; }
        string ErrorCode { get; set; }
        ICommand RetryCommand { get; set; }
    }
}
