using System;
using CYRETIX.Sequoia.Client.Ics.TemplateManagers;
using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Views;
using Microsoft.Practices.Composite.Regions;


namespace CYRETIX.Sequoia.Client.Ics.TemplateSaveDialog
{
    /// <summary>
    /// Dialog that saves an existing <see cref="IIcsDeclarationTemplate"/>.
    /// </summary>
    public class IcsSaveTemplateDialogPresenter : IIcsSaveTemplateDialogPresenter,
        IModalDialogPresenter
    {
        #region Private Members

        private readonly IIcsSaveTemplateDialog                 m_View;
        private readonly IModalDialogService                    m_ModalDialogService;
        private readonly ISaveIcsDeclarationTemplateManager     m_SaveIcsDeclarationTemplateManager;
        private readonly IcsSaveTemplateDialogViewObject        m_ViewObject;
        private SavedTemplateMetaData                           m_SaveResult;
        private IIcsDeclarationTemplate                         m_TemplateToProcess;
        private bool                                            m_IsSaveAs;

        #endregion Private Members

        #region IModalDialogPresenter

        /// <summary>
        /// View this presenter is driving.
        /// </summary>
        object IModalDialogPresenter.View
        {
            get { return m_View; }
        }

        #endregion IModalDialogPresenter

        #region IIcsSaveTemplateDialogPresenter

        /// <summary>
        /// Gets or sets the region manager.
        /// </summary>
        public IRegionManager RegionManager { get; set; }

        /// <summary>
        /// Gets or sets the accept command.
        /// </summary>
        /// <value>The accept command.</value>
        public ICommand AcceptCommand { get; set; }

        /// <summary>
        /// Gets or sets the cancel command.
        /// </summary>
        /// <value>The cancel command.</value>
        public ICommand CancelCommand { get; set; }

        /// <summary>
        /// Gets the accept changes command.
        /// </summary>
        /// <value>The accept changes command.</value>
        public ICommand AcceptChangesCommand { get; private set; }

        #endregion IIcsSaveTemplateDialogPresenter

        #region Constructors
        
        /// <summary>
        /// Initializes a new instance of the <see cref="IcsSaveTemplateDialogPresenter"/> class.
        /// </summary>
        /// <param name="view">The view this presenter will drive.</param>
        /// <param name="delegateCommandFactory">The delegate command factory.</param>
        /// <param name="regionManager">The region manager.</param>
        /// <param name="modalDialogService">Service for showing dialogs.</param>
        /// <param name="saveIcsDeclarationTemplateManager">The save ics declaration template manager.</param>
        public IcsSaveTemplateDialogPresenter(IIcsSaveTemplateDialog view, IDelegateCommandFactory delegateCommandFactory, 
            IRegionManager regionManager, IModalDialogService modalDialogService, 
            ISaveIcsDeclarationTemplateManager saveIcsDeclarationTemplateManager)
        {
            RegionManager = regionManager;

            m_View = view;
            m_ModalDialogService = modalDialogService;
            m_SaveIcsDeclarationTemplateManager = saveIcsDeclarationTemplateManager;
            m_ViewObject = new IcsSaveTemplateDialogViewObject();

            m_View.SetBindingSource(m_ViewObject);
            CreateCommands(delegateCommandFactory);
            m_View.SetPresenter(this);
        }

        #endregion Constructors

        #region ShowDialog
        
        /// <summary>
        /// Display the save template dialog.
        /// </summary>
        /// <param name="templateToProcess">The template to be saved.</param>
        /// <param name="isSaveAs">Save Template As.</param>
        /// <returns>The result of the modal dialog.</returns>
        public MessageDialogResult ShowDialog(IIcsDeclarationTemplate templateToProcess, bool isSaveAs)
        {
            m_TemplateToProcess = templateToProcess;
            m_IsSaveAs = isSaveAs;
            m_ViewObject.TemplateDescription = templateToProcess.Description;

            if (m_IsSaveAs)
            {
                FormatTemplateName();
            }

            object output;
            return m_ModalDialogService.ShowDialog(this, out output);
        }

        /// <summary>
        /// Formats the name of the template.
        /// </summary>
        private void FormatTemplateName()
        {
            if (string.IsNullOrEmpty(m_TemplateToProcess.Name))
            {
                return;
            }

            const string copyText = "Copy of {0}";
            var formattedName = string.Format(copyText, m_TemplateToProcess.Name);

            if (formattedName.Length <= 70)
            {
                m_ViewObject.Name = formattedName;
            }
            else
            {
                int removeStringLength = copyText.Length - 3;
                m_ViewObject.Name = formattedName.Remove(formattedName.Length - removeStringLength, removeStringLength);
            }
        }

        #endregion ShowDialog

        #region Implementation of IModalDialogPresenter

        /// <summary>
        /// Indicates that the host form is being closed by user interaction and provides a
        /// mechanism by which the called code can choose to abort the close operation.
        /// </summary>
        public void HostClosing(ref bool cancel)
        {
        }

        /// <summary>
        /// Gets the output of the dialog.
        /// </summary>
        public object GetDialogOutput()
        {
            return m_SaveResult;
        }

        #endregion Implementation of IModalDialogPresenter

        #region Command Handlers
        
        private void CreateCommands(IDelegateCommandFactory delegateCommandFactory)
        {
            AcceptChangesCommand = delegateCommandFactory.CreateDelegateCommand<object>(AcceptChangesCommandHandler);
        }

        /// <summary>
        /// Accept changes to the template name and description.
        /// </summary>
        /// <param name="obj">object</param>
        private void AcceptChangesCommandHandler(object obj)
        {
            if (!SaveAndValidateTemplate())
            {
                return;
            }

            // If there are no errors, then set dirty flag to false and close dialog.
            m_ViewObject.IsDirty = false;
            AcceptCommand.Execute(null);
        }

        /// <summary>
        /// Saves and validates the template.
        /// </summary>
        /// <returns><c>true</c> if template is valid.</returns>
        private bool SaveAndValidateTemplate()
        {
            var originalName = m_TemplateToProcess.Name;
            var originalDescription = m_TemplateToProcess.Description;

            // Update Name and Description
            m_ViewObject.Name = m_ViewObject.Name?.Trim();
            m_ViewObject.TemplateDescription = m_ViewObject.TemplateDescription?.Trim();
            m_TemplateToProcess.Name = m_ViewObject.Name;
            m_TemplateToProcess.Description = m_ViewObject.TemplateDescription;

            if (m_SaveIcsDeclarationTemplateManager.ValidateAndSaveTemplate(m_TemplateToProcess, m_IsSaveAs))
            {
                m_SaveResult = new SavedTemplateMetaData
                {
                    TemplateName = m_ViewObject.Name,
                    TemplateDescription = m_ViewObject.TemplateDescription
                };

                return true;
            }

            // Restore the original property values
            m_TemplateToProcess.Name = originalName;
            m_TemplateToProcess.Description = originalDescription;

            return false;
        }

        #endregion Command Handlers
    }
}
