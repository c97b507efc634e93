/*
 * Runs the save-template dialog and applies its result to a template. The constructor creates the
 * view object, binds it to the view, creates the accept command and then registers itself with the
 * view. ShowDialog loads the template's description, and for save-as a copied name, into the view
 * object, then opens the dialog through the modal dialog service. When Save is clicked, the
 * handler trims the entered values, copies them onto the template and asks the template manager to
 * validate and save it. On success it records the name and description for GetDialogOutput and
 * fires AcceptCommand; otherwise it restores the template's old values and the dialog stays open.
 */
using CYRETIX.Sequoia.Client.Ctc.TemplateManagers;

using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;

using CYRETIX.Sequoia.Client.Interface.Services;

using Microsoft.Practices.Composite.Regions;

using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Ctc.TemplateSaveDialog
{
    public class CtcSaveTemplateDialogPresenter : ICtcSaveTemplateDialogPresenter, IModalDialogPresenter
    {
        #region fields
        private readonly ICtcSaveTemplateDialog m_View;
        private readonly IModalDialogService m_ModalDialogService;
        private readonly ISaveCtcDeclarationTemplateManager m_SaveCtcDeclarationTemplateManager;
        private readonly CtcSaveTemplateDialogViewObject m_ViewObject;
        private SavedTemplateMetaData m_SaveResult;
        private ICtcDeclarationTemplate m_TemplateToProcess;
        private bool m_IsSaveAs;
        #endregion fields            

        #region ISaveCtcDeclarationTemplateDialogPresenter properties
        object IModalDialogPresenter.View
        {
            get { return m_View; }
        }

        public IRegionManager RegionManager { get; set; }
        public ICommand AcceptCommand { get; set; }
        public ICommand CancelCommand { get; set; }
        public ICommand AcceptChangesCommand { get; private set; }
        #endregion ISaveCtcDeclarationTemplateDialogPresenter properties            
        #region constructors
        public CtcSaveTemplateDialogPresenter(ICtcSaveTemplateDialog view,
                                      IDelegateCommandFactory delegateCommandFactory,
                                      IRegionManager regionManager,
                                      IModalDialogService modalDialogService,
                                      ISaveCtcDeclarationTemplateManager saveCtcDeclarationTemplateManager)
        {
            RegionManager =  regionManager;
            m_View = view;
            m_ModalDialogService = modalDialogService;
            m_SaveCtcDeclarationTemplateManager = saveCtcDeclarationTemplateManager;

            m_ViewObject = new CtcSaveTemplateDialogViewObject();

            m_View.SetBindingSource(m_ViewObject);

            // Commands are created before SetPresenter because the view binds AcceptChangesCommand
            // to its Save button in that call.
            CreateCommands(delegateCommandFactory);

            m_View.SetPresenter(this);
        }
        #endregion constructors   

        #region ISaveCtcDeclarationTemplateDialogPresenter methods        
        public MessageDialogResult ShowDialog(ICtcDeclarationTemplate templateToProcess, bool isSaveAs)
        {
            m_TemplateToProcess = templateToProcess;
            m_IsSaveAs = isSaveAs;
            m_ViewObject.TemplateDescription = templateToProcess.Description;

            // Without save-as the name is not loaded here, so the view object keeps whatever Name
            // it already holds.
            if (m_IsSaveAs)
            {
                FormatTemplateName();
            }
            object data;
           return m_ModalDialogService.ShowDialog(this, out data);
        }

        private void FormatTemplateName()
        {
            if (string.IsNullOrEmpty(m_TemplateToProcess.Name))
            {
                return;
            }

            // "Copy of " adds 8 characters, and the name box accepts at most 70. A 65-character
            // name gives 73, so the last 8 characters are dropped to get back to 65, keeping the
            // prefix and cutting the original name's tail.
            var copyName = string.Format("Copy of {0}", m_TemplateToProcess.Name);
            if (copyName.Length <= 70)
            {
                m_ViewObject.Name = copyName;
            }
            else
            {
                m_ViewObject.Name = copyName.Remove(copyName.Length - 8, 8);
            }
        }

        public void HostClosing(ref bool cancel)
        {
        }

        public object GetDialogOutput()
        {
            return m_SaveResult;
        }

        #endregion IModalDialogPresenter methods

        #region private methods        
        private void CreateCommands(IDelegateCommandFactory delegateCommandFactory)
        {
            AcceptChangesCommand = delegateCommandFactory.CreateDelegateCommand<object>(AcceptChangesCommandHandler);
        }

        private void AcceptChangesCommandHandler(object obj)
        {
            if (!SaveAndValidateTemplate())
            {
                return;
            }

            // Trimming in SaveAndValidateTemplate reassigns the view object's properties, which
            // marks it dirty, so the flag is cleared only after a successful save. AcceptCommand
            // is called without a null check, so it must be set before Save is clicked.
            m_ViewObject.IsDirty = false;
            AcceptCommand.Execute(null);
        }

        private bool SaveAndValidateTemplate()
        {
            var oldName = m_TemplateToProcess.Name;
            var oldDescription = m_TemplateToProcess.Description;

            // The trimmed values are written back to the view object, so the bound editors show
            // exactly what gets saved; a null value stays null.
            m_ViewObject.Name = m_ViewObject.Name?.Trim();
            m_ViewObject.TemplateDescription = m_ViewObject.TemplateDescription?.Trim();

            m_TemplateToProcess.Name = m_ViewObject.Name;
            m_TemplateToProcess.Description = m_ViewObject.TemplateDescription;

            if (m_SaveCtcDeclarationTemplateManager.ValidateAndSaveTemplate(m_TemplateToProcess, m_IsSaveAs))
            {
                m_SaveResult = new SavedTemplateMetaData
                {
                    TemplateName = m_ViewObject.Name,
                    TemplateDescription = m_ViewObject.TemplateDescription
                };

                return true;
            }
            // On a failed save the template gets its previous name and description back, so a
            // rejected edit leaves it unchanged.
            m_TemplateToProcess.Name = oldName;
            m_TemplateToProcess.Description = oldDescription;

            return false;
        }
        #endregion private methods        
    }
}
