/*
 * Builds ready-to-use party presenters: each call resolves a presenter from the Unity container,
 * binds the given party view object and sets the panel caption before returning it.
 */
using CYRETIX.Sequoia.Client.CdsWorksheet.CdsWorksheetEditor.ViewObjects;

using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.CdsWorksheet.CdsWorksheetEditor.WorksheetPartyControl
{
    public class CdsWorksheetPartyPresenterFactory : ICdsWorksheetPartyPresenterFactory
    {
        private readonly IUnityContainer m_UnityContainer;

        public CdsWorksheetPartyPresenterFactory(IUnityContainer unityContainer)
        {
            m_UnityContainer = unityContainer;
        }

        public ICdsWorksheetPartyPresenter CreateCdsWorksheetPartyPresenter(CdsWorksheetPartyViewObject partyViewObject, string caption)
        {
            var presenter = m_UnityContainer.Resolve<ICdsWorksheetPartyPresenter>();

            // Binding also sets the view's read-only state from the party's AssociatedAccountId,
            // and a null party leaves the view editable.
            presenter.SetBindingSource(partyViewObject);
            presenter.SetPartyCaption(caption);

            return presenter;
        }
    }
}
