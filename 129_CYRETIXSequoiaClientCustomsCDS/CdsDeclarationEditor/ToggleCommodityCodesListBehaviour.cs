/*
 * Provides a command that expands or collapses the commodity code list. Setup must run before the
 * command executes, since the handler uses the view, the view object and the list presenter
 * without null checks. The toggle happens only when the view validates and the current item is a
 * commodity code item with a non-empty code.
 */
using CYRETIX.Sequoia.Client.Customs.CDS.CdsControls.CdsCommodityCode;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.DeclarationControls.ExpandingItemList;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor
{
    public class ToggleCommodityCodesListBehaviour :IToggleExpandingListBehaviour
    {
        IHostImportExportItemsViewObject m_ViewObject;
        IExpandingItemListPresenter m_ExpandingListPresenter;
        IValidatableView m_View;

        public ICommand ToggleExpandingListCommand { get; private set; }
        public ToggleCommodityCodesListBehaviour(IDelegateCommandFactory delegateCommandFactory)
        {
            CreateCommands(delegateCommandFactory);
        }
        public void Setup(IValidatableView parentView, IHostImportExportItemsViewObject viewObject, IExpandingItemListPresenter listPresenter)
        {
            m_View = parentView;
            m_ViewObject = viewObject;
            m_ExpandingListPresenter = listPresenter;
        }

        private void CreateCommands(IDelegateCommandFactory delegateCommandFactory)
        {
            // The command is created in the constructor, so it exists before Setup supplies the
            // objects its handler needs.
            ToggleExpandingListCommand = delegateCommandFactory.CreateDelegateCommand<object>(ToggleCommodityCodesListCommandHandler);
        }

        private void ToggleCommodityCodesListCommandHandler(object obj)
        {
            // A failed validation stops the toggle, so the list cannot be opened over invalid
            // input.
            if(!m_View.Validate())
            {
                return;
            }
            // The current binding source item may not be a commodity code item, or there may be
            // none; in both cases the cast gives null and nothing happens.
            var currentCommodityCodeItem = m_ViewObject.ItemsBindingSource.Current as ICommodityCodeItemViewObject;
            if(currentCommodityCodeItem == null)
            {
                return;
            }

            if(string.IsNullOrEmpty(currentCommodityCodeItem.CommodityCode))
            {
                return;
            }
            // The toggle flips the list's current state; this class holds no state of its own to
            // decide between expanding and collapsing.
            m_ExpandingListPresenter.View.ToggleExpandCollapseView();
        }
    }
}
