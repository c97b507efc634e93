/*
 * Page contract with a write-only query string, a Windows Forms view control and an Initialise
 * step.
 */
using System.Windows.Forms;

namespace CYRETIX.Sequoia.Toolbox.Api
{
    public interface IToolboxPage
    {
        IQueryString QueryString { set; }

        Control View { get; }

        void Initialise();
    }
}
