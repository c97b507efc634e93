/*
 * Supplies the declaration-type page of the creation dialog. SetupForDisplay gives the view every
 * creation info resolved from the Unity container. A choice made in the view comes back through
 * CreateNewBlankTestDeclarationCommand and is forwarded to the host's ReturnValueSelectedCommand.
 * The host can also pull the choice through CanGetReturnValue and GetReturnValue, which read the
 * view's focused node. HostPresenter is not set here and must be assigned before a selection is
 * made.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Customs.CDS.TraderDressRehearsal.Contracts;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Customs.CDS.TraderDressRehearsal
{
    public class CdsDeclarationTraderDressRehearsalDeclarationTypePresenter
        : ICdsDeclarationTraderDressRehearsalDeclarationTypePresenter,
        ICdsDeclarationTraderDressRehearsalCreationPagePresenter
    {
        protected IUnityContainer Container { get; set; }

        public ICdsDeclarationTraderDressRehearsalDeclarationTypeView View { get; set; }

        protected IDelegateCommandFactory DelegateCommandFactory { get; set; }

        public int Order
        {
            get { return 10; }
        }

        public ICdsDeclarationTraderDressRehearsalCreationHostPresenter HostPresenter { get; set; }

        public Control PageView
        {
            get { return View as Control; }
        }

        public ICommand CreateNewBlankTestDeclarationCommand { get; set; }

        public CdsDeclarationTraderDressRehearsalDeclarationTypePresenter(
            IUnityContainer container,
            ICdsDeclarationTraderDressRehearsalDeclarationTypeView view,
            IDelegateCommandFactory delegateCommandFactory)
        {
            Container = container;
            View = view;
            DelegateCommandFactory = delegateCommandFactory;
            // The commands are built before view.Presenter is set, so the view never sees this
            // presenter without its command.
            CreateCommands();

            view.Presenter = this;
        }

        private IList<ICdsDeclarationTraderDressRehearsalCreationInfo> GetAvailableDeclarations()
        {
            // Sorted by SubGroupOrder. OrderBy is stable, so infos with equal order keep the
            // container's order, and the view builds its tree in this order.
            return Container.ResolveAll<ICdsDeclarationTraderDressRehearsalCreationInfo>()
                .OrderBy(x => x.SubGroupOrder).ToList();
        }

        public void HostClosed()
        {
        }

        private void CreateCommands()
        {
            CreateNewBlankTestDeclarationCommand = DelegateCommandFactory
                .CreateDelegateCommand<ICdsDeclarationTraderDressRehearsalCreationInfo>(CreateNewBlankTestDeclarationCommandHandler);
        }

        private void CreateNewBlankTestDeclarationCommandHandler(ICdsDeclarationTraderDressRehearsalCreationInfo obj)
        {
            HostPresenter.ReturnValueSelectedCommand.Execute(obj);
        }
    
        #region ICdsDeclarationTraderDressRehearsalCreationPagePresenter interface

        public void SetupForDisplay()
        {
            View.SetAvailableDeclarations(GetAvailableDeclarations());
        }

        public bool CanGetReturnValue()
        {
            return View.IsNodeSelected();
        }

        public object GetReturnValue()
        {
            // Null when no node is focused or when the focused node is a header without data.
            return View.GetSelectedNodeData();
        }

        #endregion
    }
}
