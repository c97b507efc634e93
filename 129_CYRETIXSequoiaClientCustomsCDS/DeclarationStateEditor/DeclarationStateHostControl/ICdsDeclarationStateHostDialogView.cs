/*
 * Declares the host dialog view for declaration state. It takes its presenter and hosts a child
 * control. Its Setup takes both local and movement reference numbers.
 */
using CYRETIX.Sequoia.Client.Interface.Views;

namespace CYRETIX.Sequoia.Client.Customs.CDS.DeclarationStateEditor.DeclarationStateHostControl
{
    public interface ICdsDeclarationStateHostDialogView : IBaseAsynchronousDataView, IViewInfoProvider
    {
        void SetPresenter(ICdsDeclarationStateHostDialogPresenter presenter);
        void Setup(string localRefenceNumber, string movementReferenceNumber);
        void SetChildControl(object controlToHost);
    }
}
