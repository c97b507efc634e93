/*
 * Declares the presenter for a declaration item editor. It exposes its item view and commands for
 * adding and removing items and for the commodity code and loading and unloading place lookups.
 * SetupPresenter takes the whole declaration view object, and TearDown is a separate release step.
 */
using CYRETIX.Sequoia.Client.Customs.CDS.SafetyAndSecurity.ViewObjects;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Customs.CDS.SafetyAndSecurity.DeclarationEditor.Item
{
    public interface ISafetyAndSecurityDeclarationItemPresenter
    {
        ISafetyAndSecurityDeclarationItemView View { get; }
        ICommand AddItemCommand { get; }
        ICommand RemoveItemCommand { get; }
        ICommand LookupCommodityCodeCommand { get; }
        ICommand PlaceOfLoadingLookupCommand { get; }
        ICommand PlaceOfUnloadingLookupCommand { get; }
        void SetupPresenter(SafetyAndSecurityDeclarationViewObject viewObject);
        void TearDown();
    }
}
