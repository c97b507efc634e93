/*
 * View contract for the arrive dialog. The presenter is injected, and binding works on the wrapper
 * view object rather than the raw declaration.
 */
using System.ComponentModel;

using CYRETIX.Sequoia.Client.Interface.Views;

namespace CYRETIX.Sequoia.Client.Customs.CDS.ArriveDeclaration
{
    public interface IArriveDeclarationView : ISynchronizeInvoke, ISequoiaView, IBaseAsynchronousDataView
    {
        void SetPresenter(IArriveDeclarationPresenter presenter);
        void SetCaption(string movementReferenceNumber);

        void SetBindingSource(ArriveNonInventoryLinkedDeclarationViewObject viewObject);
    }
}
