/*
 * Contract for copying declaration items, whose CopyItemCommand shares its name with the one on
 * the item presenter. SetupManager receives both the declaration view object and a validatable
 * view.
 */
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts
{
    public interface ICdsDeclarationItemReplicationManager
    {
        ICommand CopyItemCommand { get; }
        void SetupManager(CdsDeclarationViewObject viewObject, IValidatableView view);
    }
}
