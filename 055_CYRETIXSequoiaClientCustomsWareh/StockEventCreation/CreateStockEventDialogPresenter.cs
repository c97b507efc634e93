/*
 * Lets the user pick one stock event creator from a modal list and then runs it for a stock lot.
 * The constructor resolves every registered IStockEventCreator once. ShowDialog sends their
 * display texts to the view and opens the dialog through the modal dialog service. When the view
 * fires ReturnValueSelectedCommand, the handler maps the selected text back to a creator and
 * executes AcceptCommand. ShowDialog calls Create only after an OK result with a matched creator.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Client.CustomsWarehousing.Properties;
using CYRETIX.Sequoia.Client.Interface.ExtensionMethods;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.CustomsWarehousing.StockEventCreation
{
    public class CreateStockEventDialogPresenter : ICreateStockEventDialogPresenter, IModalDialogPresenter
    {
        private ICreateStockEventView m_View;

        private readonly IModalDialogService m_ModalDialogService;
        private readonly List<IStockEventCreator> m_Creators;
        private IStockEventCreator m_SelectedCreator;

        public object View
        {
            get { return m_View; }
        }

        public IRegionManager RegionManager { get; set; }

        public ICommand AcceptCommand { get; set; }

        public ICommand CancelCommand { get; set; }

        public ICommand ReturnValueSelectedCommand { get; private set; }
        
        public CreateStockEventDialogPresenter(
            ICreateStockEventView view,
            IUnityContainer unityContainer,
            IModalDialogService modalDialogService,
            IDelegateCommandFactory delegateCommandFactory)
        {
            m_View = view;
            m_ModalDialogService = modalDialogService;

            // Resolved once per presenter, in container order. That order sets the list order and
            // decides which creator wins when display texts are duplicated.
            m_Creators = unityContainer.ResolveAll<IStockEventCreator>().ToList();

            CreateCommands(delegateCommandFactory);
        }

        public object GetDialogOutput()
        {
            return m_SelectedCreator;
        }

        public void ShowDialog(string stockLotNumber)
        {
            // Cleared first so that a creator picked on an earlier showing is never reused when
            // this showing is cancelled or nothing matches.
            m_SelectedCreator = null;

            m_View.SetDisplayValues(this, m_Creators.Select(x => x.DisplayText).ToList());
            object lastResult;
            if ((m_ModalDialogService.ShowDialog(this, out lastResult) == MessageDialogResult.OK) && (m_SelectedCreator != null))
            {
                m_SelectedCreator.Create(stockLotNumber);
            }
        }
        
        #region Commands

        private void CreateCommands(IDelegateCommandFactory delegateCommandFactory)
        {
            ReturnValueSelectedCommand = delegateCommandFactory.CreateDelegateCommand<object>(OnCreateStockEvent);
        }

        /// <summary>
        /// ReturnValueSelectedCommand handler 
        /// </summary>
        private void OnCreateStockEvent(object obj)
        {
            var selected = m_View.GetSelectedText();
            // Case-insensitive match on display text. A null selection matches nothing and leaves
            // the selection null.
            m_SelectedCreator = m_Creators.FirstOrDefault(x => x.DisplayText.Equals(selected, StringComparison.InvariantCultureIgnoreCase));
            // AcceptCommand is assigned from outside this class and must be set before this
            // handler runs.
            this.AcceptCommand.Execute(obj);
        }

        #endregion

        public void HostClosed()
        {
            
        }
    }
}
