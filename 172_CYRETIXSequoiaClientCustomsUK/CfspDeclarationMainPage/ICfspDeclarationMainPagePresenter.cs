/*
 * Declares a CFSP declaration main-page presenter whose view is a split-view control typed back to
 * this same presenter interface, initialised from a navigation folder node.
 */
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Controls.WinForms;

namespace CYRETIX.Sequoia.Client.Customs.UK.CfspDeclarationMainPage
{
    public interface ICfspDeclarationMainPagePresenter
    {
        ISplitViewControl<ICfspDeclarationMainPagePresenter> View { get; }

        void Initialise(INavigationFolderNode targetNode);
    }
}
