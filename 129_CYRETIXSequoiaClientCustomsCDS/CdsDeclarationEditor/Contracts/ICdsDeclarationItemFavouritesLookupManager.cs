/*
 * Declares a favourites lookup manager for declaration items. It exposes one lookup command and a
 * Setup that takes the declaration view object, with TearDown as its counterpart.
 */
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts
{
    public interface ICdsDeclarationItemFavouritesLookupManger
    {
        ICommand CdsDeclarationItemFavouritelookupCommand { get; }
        void Setup(CdsDeclarationViewObject viewObject);
        void TearDown();
    }
}
