/*
 * Lets the user pick a commodity code from a customs tariff dialog and writes it onto the house
 * consignment item currently selected in the declaration. The command built in the constructor
 * runs LookupCommandHandler with the typed filter. The handler resolves a dialog presenter from
 * the container, shows it modally and copies the chosen row's code back onto the current item.
 * SetViewObject must have been called before the command runs, because the handler reaches the
 * current item through that view object.
 */
using System.Linq;
using Microsoft.Practices.Unity;
using CYRETIX.Sequoia.Client.Ics.DeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Interface.CustomsTariff;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsTariff;

namespace CYRETIX.Sequoia.Client.Ics.DeclarationEditor.LookupBehaviours
{
    public class IcsCommodityCodeLookupBehaviour : CYRETIX.Sequoia.Client.Infrastructure.Lookup.ILookupBehaviour<IcsDeclarationViewObject>
    {
        private IcsDeclarationViewObject m_ViewObject;
        private readonly IUnityContainer m_UnityContainer;
        private readonly IModalDialogService m_ModalDialogService;

        public CYRETIX.Sequoia.Composite.WinForms.Events.ICommand LookupCommand { get; private set; }

        public IcsCommodityCodeLookupBehaviour(IUnityContainer unityContainer, IDelegateCommandFactory commandFactory, IModalDialogService modalDialogService)
        {
            m_UnityContainer = unityContainer;
            m_ModalDialogService = modalDialogService;
            CreateCommands(commandFactory);
        }

        public void SetViewObject(IcsDeclarationViewObject viewObject)
        {
            m_ViewObject = viewObject;
        }

        private void CreateCommands(IDelegateCommandFactory commandFactory)
        {
            LookupCommand = commandFactory.CreateDelegateCommand<string>(LookupCommandHandler);
        }

        private void LookupCommandHandler(string filter)
        {
            // The presenter is resolved on every lookup and given the filter before it is shown,
            // so the dialog opens already narrowed by the typed text.
            var presenter = m_UnityContainer.Resolve<ICustomsTariffDialogPresenter>();

            presenter.SetupDialogPresenter(filter);

            object dialogResult;

            // Any dialog result other than Ok leaves the item untouched.
            if (m_ModalDialogService.ShowDialog(presenter, out dialogResult) != MessageDialogResult.Ok) return;

            var selectedItem = dialogResult as ITariffBrowserRow;

            // A result that is not a tariff row, or a row with no code, also ends the lookup
            // without a change.
            if (selectedItem == null || string.IsNullOrEmpty(selectedItem.CommodityCode)) return;

            // The direct cast throws InvalidCastException if the current item is not a house
            // consignment item view object.
            var row = (IcsHouseConsignmentItemViewObject) m_ViewObject.HouseConsignmentItemsBindingSource.Current;

            // Only the first eight characters are kept, so a selected code of 1234567890 is stored
            // as 12345678. The selected code must have at least eight characters.
            row.CommodityCode = selectedItem.CommodityCode.Substring(0, 8);
        }
    }
}
