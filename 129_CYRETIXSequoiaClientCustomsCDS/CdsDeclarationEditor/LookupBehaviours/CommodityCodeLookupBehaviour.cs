/*
 * Opens the customs tariff dialog from a command and writes the chosen commodity code into the
 * current goods item of the host view object. SetViewObject must run before LookupCommand
 * executes, because the handler reads the host's item binding source and import flag at execution
 * time. A cancelled dialog, a result that is not a tariff row, or an empty code leaves the item
 * untouched.
 */
namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.LookupBehaviours
{
    using CYRETIX.Sequoia.Client.Customs.CDS.CdsControls.CdsCommodityCode;
    using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts;
    using CYRETIX.Sequoia.Client.Infrastructure.Lookup;
    using CYRETIX.Sequoia.Client.Interface.CustomsTariff;
    using CYRETIX.Sequoia.Client.Interface.Services;
    using CYRETIX.Sequoia.Common.Domain.Entities.CustomsTariff;
    using CYRETIX.Sequoia.Composite.WinForms.Events;

    using Microsoft.Practices.Unity;

    public class CommodityCodeLookupBehaviour : ILookupBehaviour<IHostImportExportItemsViewObject>
    {
        private IHostImportExportItemsViewObject m_ViewObject;
        private readonly IUnityContainer m_UnityContainer;
        private readonly IModalDialogService m_ModalDialogService;

        public ICommand LookupCommand { get; private set; }

        public CommodityCodeLookupBehaviour(IDelegateCommandFactory commandFactory,
                                            IUnityContainer unityContainer,
                                            IModalDialogService modalDialogService)
        {
            m_UnityContainer = unityContainer;
            m_ModalDialogService = modalDialogService;

            CreateCommands(commandFactory);
        }

        public void SetViewObject(IHostImportExportItemsViewObject viewObject)
        {
            m_ViewObject = viewObject;
        }

        private void CreateCommands(IDelegateCommandFactory commandFactory)
        {
            LookupCommand = commandFactory.CreateDelegateCommand<string>(LookupCommandHandler);
        }

        private void LookupCommandHandler(string filter)
        {
            // A presenter is resolved on every execution and primed with the typed filter before
            // the dialog is shown.
            var dialogPresenter = m_UnityContainer.Resolve<ICustomsTariffDialogPresenter>();
            dialogPresenter.SetupDialogPresenter(filter);

            object modalResult;
            if (m_ModalDialogService.ShowDialog(dialogPresenter, out modalResult) != MessageDialogResult.OK)
            {
                return;
            }

            var selectedBrowserData = modalResult as ITariffBrowserRow;

            if (selectedBrowserData == null || string.IsNullOrEmpty(selectedBrowserData.CommodityCode))
            {
                return;
            }

            // This is a hard cast, so the binding source's current item must implement
            // ICommodityCodeItemViewObject.
            var viewObject = (ICommodityCodeItemViewObject)m_ViewObject.ItemsBindingSource.Current;

            viewObject.FullTaricCommodityCode = selectedBrowserData.CommodityCode;
            // Imports keep the whole code, while exports keep its first eight characters. For
            // example, "0101210000" becomes "01012100", and FullTaricCommodityCode still holds all
            // ten.
            viewObject.CommodityCode = m_ViewObject.IsImport 
                                           ? selectedBrowserData.CommodityCode 
                                           : selectedBrowserData.CommodityCode.Substring(0, 8);
        }
    }
}
