using System.Windows.Forms;

namespace CYRETIX.Sequoia.Client.Interface.Declaration
{
    public interface IDeclarationCreationPagePresenter
    {
        int Order { get; }

        Control PageView { get; }

        IDeclarationCreationPresenter HostPresenter { get; set; }

        void HostClosed();

        void SetupForDisplay();

        bool CanGetReturnValue();

        object GetReturnValue();

        /// <summary>
        /// Gets a value indicating whether the page should appear when creating a new declaration from a job
        /// </summary>
        bool ShowFromTheJob { get; }
    }
}
