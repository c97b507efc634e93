/*
 * Declares the create guarantee dialog view, which takes its presenter and binds a
 * TransitGuaranteeReferencesViewObject.
 */
using CYRETIX.Sequoia.Client.Interface.Views;

namespace CYRETIX.Sequoia.Client.Ncts.TransitGuaranteeManagement
{
    public interface ICreateTransitGuaranteeView : IViewInfoProvider
    {
        void SetPresenter(ICreateTransitGuaranteePresenter presenter);
        void SetBinding(TransitGuaranteeReferencesViewObject viewObject);
    }
}
