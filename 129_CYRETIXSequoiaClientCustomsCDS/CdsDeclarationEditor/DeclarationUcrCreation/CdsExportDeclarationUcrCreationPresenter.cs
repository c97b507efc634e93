/*
 * Presents a modal dialog that collects a unique reference for an export declaration and returns
 * it, trimmed, as the dialog output. The constructor creates an empty view object, binds it to the
 * view, hands the view this presenter and only then builds AcceptChangesCommand. That command
 * forwards to AcceptCommand, which is supplied from outside, and GetDialogOutput reads the
 * reference from the same view object the view edited.
 */
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using Microsoft.Practices.Composite.Regions;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.DeclarationUcrCreation
{
    public class CdsExportDeclarationUcrCreationPresenter : ICdsExportDeclarationUcrCreationPresenter, IModalDialogPresenter
    {
        #region Instance Fields

        private readonly ICdsExportDeclarationUcrCreationView m_View;
        private readonly IMessageBoxService m_MessageBoxService;

        private readonly CdsExportDeclarationUcrCreationViewObject m_ViewObject;

        #endregion

        #region Implementation of IModalDialogPresenter

        /// <summary>
        /// Built by CreateCommands after the view has been wired, so it is still null while
        /// SetPresenter runs.
        /// </summary>
        public ICommand AcceptChangesCommand { get; private set; }

        public object View { get { return m_View; } }

        public IRegionManager RegionManager { get; set; }

        public ICommand AcceptCommand { get; set; }

        public ICommand CancelCommand { get; set; }

        #endregion


        #region Constructor

        public CdsExportDeclarationUcrCreationPresenter(IDelegateCommandFactory commandFactory, ICdsExportDeclarationUcrCreationView view, IRegionManager regionManager)
        {
            RegionManager = regionManager;
            m_View = view;
            m_ViewObject = new CdsExportDeclarationUcrCreationViewObject();
            m_View.SetBindingSource(m_ViewObject);
            m_View.SetPresenter(this);
            CreateCommands(commandFactory);
        }
        #endregion

        #region Private Methods

        private void CreateCommands(IDelegateCommandFactory commandFactory)
        {
            AcceptChangesCommand = commandFactory.CreateDelegateCommand<object>(AcceptChangesCommandHandler);
        }
        #endregion


        #region Implementation of IModalDialogPresenter
        private void AcceptChangesCommandHandler(object obj)
        {
            // AcceptCommand is never assigned in this class, so it must be set from outside before
            // this command fires.
            AcceptCommand.Execute(null);
        }

        public object GetDialogOutput()
        {

            // Caps the result at 19 characters. A 25-character reference returns its first 19, a
            // reference of 19 or fewer comes back unchanged, and null stays null because the
            // lifted comparison of null with 19 is false.
            return m_ViewObject.UniqueReference?.Length > 19 ? m_ViewObject.UniqueReference?.Substring(0, 19) : m_ViewObject?.UniqueReference;
        }
        #endregion
    }
}
