/*
 * Provides a command that expands or collapses the procedure code list for the current item of the
 * bound items. The command is made in the constructor and needs Setup to supply the view object
 * and list presenter before it runs. The toggle happens only when validation passes and the
 * current item is a procedure code item with a non-empty CPC code.
 */
using CYRETIX.Sequoia.Client.Customs.CDS.CdsControls.CdsProcedureCodes;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.DeclarationControls.ExpandingItemList;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor
{
    public class ToggleProcedureCodesListBehaviour : IToggleExpandingListBehaviour
    {
        IValidatableView m_View;
        IHostImportExportItemsViewObject m_ViewObject;
        IExpandingItemListPresenter m_ExpandingListPresenter;

        public ICommand ToggleExpandingListCommand { get; private set; }
        public ToggleProcedureCodesListBehaviour(IDelegateCommandFactory delegateCommandFactory)
        {
            CreateCommands(delegateCommandFactory);
        }

        public void Setup(IValidatableView view, IHostImportExportItemsViewObject viewObject, IExpandingItemListPresenter listPresenter)
        {
            m_View = view;
            m_ViewObject = viewObject;
            m_ExpandingListPresenter = listPresenter;
        }

        private void CreateCommands(IDelegateCommandFactory delegateCommandFactory)
        {
            // The handler keeps its commodity-named identifier, but here it acts on procedure code
            // items.
            ToggleExpandingListCommand = delegateCommandFactory.CreateDelegateCommand<object>(ToggleCommodityCodesListCommandHandler);
        }

        private void ToggleCommodityCodesListCommandHandler(object obj)
        {
            // Unlike the commodity code version, a null view skips validation instead of failing,
            // so Setup may pass no view.
            if(m_View != null && !m_View.Validate())
            {
                return;
            }
            // If there is no current item, or it is not a procedure code item, the cast gives null
            // and the toggle is skipped.
            var currentProcedureCodesItem = m_ViewObject.ItemsBindingSource.Current as IProcedureCodeItemViewObject;
            if(currentProcedureCodesItem == null)
            {
                return;
            }

            // An empty CPC code leaves the list as it is, so only a row with a code can be
            // expanded.
            if(string.IsNullOrEmpty(currentProcedureCodesItem.CpcCode))
            {
                return;
            }
            m_ExpandingListPresenter.View.ToggleExpandCollapseView();
        }
    }
}
