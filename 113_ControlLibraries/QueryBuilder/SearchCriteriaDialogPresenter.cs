/*
 * Runs the dialog that asks for a search criteria name. The constructor registers itself as the
 * view's presenter and builds SaveCommand, which the view runs with the typed text. A name that
 * passes validation is stored and AcceptCommand is executed; a blank name raises a warning and
 * does neither. GetSearchCriteriaName shows the dialog through the modal dialog service. It
 * returns the service's out value as text on OK, else null, while GetDialogOutput returns the
 * stored name.
 */
using System;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Controls.WinForms.Properties;
using Microsoft.Practices.Composite.Regions;

namespace CYRETIX.Sequoia.Controls.WinForms.QueryBuilder
{
    public class SearchCriteriaDialogPresenter : ISearchCriteriaDialogPresenter, IModalDialogPresenter
    {
        private readonly ISearchCriteriaView m_SearchCriteriaView;
        private readonly IModalDialogService m_ModalDialogService;
        private readonly IMessageBoxService m_MessageBoxService;

        /// <summary>
        /// This stays null until a name passes ValidateName. GetDialogOutput returns this value.
        /// </summary>
        private string m_SearchCriteriaName;

        public object View
        {
            get { return m_SearchCriteriaView; }
        }

        public IRegionManager RegionManager { get; set; }

        /// <summary>
        /// AcceptCommand and CancelCommand are not set in this class. SaveCommandHandler calls
        /// AcceptCommand.Execute, so AcceptCommand must be assigned before a valid save.
        /// </summary>
        public ICommand AcceptCommand { get; set; }

        public ICommand CancelCommand { get; set; }

        public ICommand SaveCommand { get; private set; }

        public SearchCriteriaDialogPresenter(ISearchCriteriaView searchCriteriaView,
                                             IModalDialogService modalDialogService,
                                             IDelegateCommandFactory delegateCommandFactory,
                                             IMessageBoxService messageBoxService)
        {
            m_SearchCriteriaView = searchCriteriaView;
            // The view's Save click goes through Presenter.SaveCommand, so the view needs this
            // back-reference.
            m_SearchCriteriaView.Presenter = this;
            m_ModalDialogService = modalDialogService;
            m_MessageBoxService = messageBoxService;
            CreateCommands(delegateCommandFactory);
        }

        private void CreateCommands(IDelegateCommandFactory commandFactory)
        {
            SaveCommand = commandFactory.CreateDelegateCommand<string>(SaveCommandHandler);
        }

        private void SaveCommandHandler(string specifiedSearchName)
        {
            if (!ValidateName(specifiedSearchName))
                return;

            m_SearchCriteriaName = specifiedSearchName;

            AcceptCommand.Execute(null);
        }

        private bool ValidateName(string specifiedSearchName)
        {
            // A whitespace-only name counts as empty: "  " trims to "" and fails. The null check
            // comes first because calling Trim on null would throw.
            if (specifiedSearchName == null || String.IsNullOrEmpty(specifiedSearchName.Trim()))
            {
                m_MessageBoxService.Alert(Resources.SearchCriteriaNameCaption,
                                          Resources.SearchCriteriaNameMandatoryMessage,
                                          Resources.SearchCriteriaNameMandatoryExplanation,
                                          DialogIcon.Warning);
                return false;
            }

            return true;
        }

        public string GetSearchCriteriaName()
        {
            object outArg;
            var result = m_ModalDialogService.ShowDialog(this, out outArg);

            // Any result other than OK yields null, so a caller can tell an abandoned save from a
            // chosen name.
            if (result != MessageDialogResult.OK)
            {
                return null;
            }

            return outArg.ToString();
        }

        public object GetDialogOutput()
        {
            return m_SearchCriteriaName;
        }
    }
}
