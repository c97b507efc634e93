/*
 * Lets the editor pick a commodity code for the current declaration item from a tariff dialog.
 * LookupCommand, built in the constructor, resolves a tariff dialog presenter from the container,
 * seeds it with the typed filter and shows it modally. Only an OK result that carries a row with a
 * non-empty commodity code changes anything, and then the current item's code is set.
 * SetViewObject must run first because the handler reaches the items binding source through the
 * stored view object.
 */
using CYRETIX.Sequoia.Client.Customs.CDS.SafetyAndSecurity.ViewObjects;
using CYRETIX.Sequoia.Client.Infrastructure.Lookup;
using CYRETIX.Sequoia.Client.Interface.CustomsTariff;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsTariff;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Customs.CDS.SafetyAndSecurity.DeclarationEditor.LookupBehaviours
{
    public class SafetyAndSecurityCommodityCodeLookupBehaviour : ILookupBehaviour<SafetyAndSecurityDeclarationViewObject>
    {
        private SafetyAndSecurityDeclarationViewObject m_ViewObject;

        private readonly IUnityContainer m_UnityContainer;
        private readonly IModalDialogService m_ModalDialogService;

        public ICommand LookupCommand { get; private set; }

        public SafetyAndSecurityCommodityCodeLookupBehaviour(IUnityContainer unityContainer,
                                                             IDelegateCommandFactory commandFactory,
                                                             IModalDialogService modalDialogService)
        {
            m_UnityContainer = unityContainer;
            m_ModalDialogService = modalDialogService;

            CreateCommands(commandFactory);
        }

        public void SetViewObject(SafetyAndSecurityDeclarationViewObject viewObject)
        {
            m_ViewObject = viewObject;
        }

        private void CreateCommands(IDelegateCommandFactory commandFactory)
        {
            LookupCommand = commandFactory.CreateDelegateCommand<string>(LookupCommandHandler);
        }

        private void LookupCommandHandler(string filter)
        {
            // The presenter is resolved on each lookup rather than injected, so the container's
            // registration decides whether each dialog gets a fresh presenter.
            var customsTariffDialogPresenter = m_UnityContainer.Resolve<ICustomsTariffDialogPresenter>();
            customsTariffDialogPresenter.SetupDialogPresenter(filter);
            object result;

            // Any dialog result other than OK leaves the item unchanged.
            if (m_ModalDialogService.ShowDialog(customsTariffDialogPresenter, out result) != MessageDialogResult.OK)
                return;

            var tariffBrowserRow = result as ITariffBrowserRow;

            if (tariffBrowserRow == null) return;
            // A result that is not a tariff row, or a row without a code, also changes nothing.
            // Otherwise the first eight characters are kept, so 1234567890 is stored as 12345678,
            // and the binding source's current item is cast directly to the item view object.
            if (string.IsNullOrEmpty(tariffBrowserRow.CommodityCode))
                return;
            ((SafetyAndSecurityDeclarationItemViewObject)m_ViewObject.ItemsBindingSource.Current).CommodityCode = tariffBrowserRow.CommodityCode.Substring(0, 8);
        }
    }
}
