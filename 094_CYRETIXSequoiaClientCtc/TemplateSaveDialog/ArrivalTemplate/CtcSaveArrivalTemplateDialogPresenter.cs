/*
 * Drives the save-template dialog. ShowDialog stores the template and save-as flag, prefills a
 * "Copy of" name for a save-as, and opens the view through the modal dialog service. Save runs
 * AcceptChangesCommandHandler, which trims the bound text, copies it into the template and hands
 * the template to the save manager. On success it records the name and description for
 * GetDialogOutput and executes AcceptCommand. On failure it puts back the template's previous name
 * and description and leaves the dialog open. In the constructor, the view is given its binding
 * source before its presenter.
 */
using CYRETIX.Sequoia.Client.Ctc.TemplateManagers;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Arrival;
using Microsoft.Practices.Composite.Regions;

namespace CYRETIX.Sequoia.Client.Ctc.TemplateSaveDialog.ArrivalTemplate
{
    public class CtcSaveArrivalTemplateDialogPresenter : ICtcSaveArrivalTemplateDialogPresenter
    {
        private readonly ICtcSaveArrivalTemplateDialog m_View;
        private readonly IModalDialogService m_ModalDialogService;
        private readonly ISaveCtcArrivalTemplateManager m_SaveCtcArrivalTemplateManager;
        private readonly CtcSaveTemplateDialogViewObject m_ViewObject;
        /// <summary>
        /// Stays null until a save succeeds, so GetDialogOutput returns null after a cancelled
        /// dialog.
        /// </summary>
        private SavedTemplateMetaData m_SaveResult;
        private ICtcArrivalTemplate m_TemplateToProcess;
        private bool m_IsSaveAs = false;

        public object View
        {
            get { return m_View; }
        }

        public IRegionManager RegionManager
        {
            get; set;
        }

        /// <summary>
        /// Assigned from outside this class; AcceptChangesCommandHandler calls Execute on it, so it
        /// must be set before Save is clicked.
        /// </summary>
        public CYRETIX.Sequoia.Composite.WinForms.Events.ICommand AcceptCommand
        {
            get; set;
        }

        public CYRETIX.Sequoia.Composite.WinForms.Events.ICommand CancelCommand
        {
            get; set;
        }

        public CYRETIX.Sequoia.Composite.WinForms.Events.ICommand AcceptChangesCommand
        {
            get;
            private set;
        }        

        public CtcSaveArrivalTemplateDialogPresenter(ICtcSaveArrivalTemplateDialog view, IDelegateCommandFactory delegateCommandFactory, IRegionManager regionManager,
            IModalDialogService modalDialogService, ISaveCtcArrivalTemplateManager saveCtcArrivalTemplateManager)
        {
            RegionManager = regionManager;
            m_ModalDialogService = modalDialogService;
            m_SaveCtcArrivalTemplateManager = saveCtcArrivalTemplateManager;
            m_View = view;
            m_ViewObject = new CtcSaveTemplateDialogViewObject();

            m_View.SetBindingSource(m_ViewObject);
            CreateCommands(delegateCommandFactory);
            m_View.SetPresenter(this);
        }

        private void CreateCommands(IDelegateCommandFactory delegateCommandFactory)
        {
            AcceptChangesCommand = delegateCommandFactory.CreateDelegateCommand<object>(AcceptChangesCommandHandler);
        }

        private void AcceptChangesCommandHandler(object obj)
        {
            if (!SaveAndValidateTemplate())
                return;

            // The view object is marked clean before the dialog is accepted.
            m_ViewObject.IsDirty = false;
            AcceptCommand.Execute(null);
        }

        private bool SaveAndValidateTemplate()
        {
            // The originals are kept so that a rejected or failed save leaves the caller's
            // template unchanged.
            var preSaveName = m_TemplateToProcess.Name;
            var preSaveDescription = m_TemplateToProcess.Description;

            // The null-conditional operator keeps a field that was never filled as null instead of
            // throwing.
            m_ViewObject.Name = m_ViewObject.Name?.Trim();
            m_ViewObject.TemplateDescription = m_ViewObject.TemplateDescription?.Trim();

            m_TemplateToProcess.Name = m_ViewObject.Name;
            m_TemplateToProcess.Description = m_ViewObject.TemplateDescription;

            // The manager receives the same template instance, already updated in place with the
            // trimmed values.
            if (m_SaveCtcArrivalTemplateManager.ValidateAndSaveTemplate(m_TemplateToProcess, m_IsSaveAs))
            {
                m_SaveResult = new SavedTemplateMetaData
                {
                    TemplateName = m_ViewObject.Name,
                    TemplateDescription = m_ViewObject.TemplateDescription
                };

                return true;
            }

            m_TemplateToProcess.Name = preSaveName;
            m_TemplateToProcess.Description = preSaveDescription;

            return false;
        }

        public object GetDialogOutput()
        {
            return m_SaveResult;
        }

        public MessageDialogResult ShowDialog(ICtcArrivalTemplate templateToProcess, bool isSaveAs = false)
        {
            m_TemplateToProcess = templateToProcess;
            m_IsSaveAs = isSaveAs;

            // Only a save-as prefills the name field.
            if (m_IsSaveAs)
                FormatTemplateName();

            object dialogOutput;
            // The out value is discarded; only the dialog result is returned.
            return m_ModalDialogService.ShowDialog(this, out dialogOutput);
        }

        private void FormatTemplateName()
        {
            // A null or empty name produces no prefill.
            if (string.IsNullOrEmpty(m_TemplateToProcess.Name))
                return;

            var templateCopyName = $"Copy of {m_TemplateToProcess.Name}";

            //When wrapping Name in "Copy of {0}" the total length may exceed 70 characters
            if (templateCopyName.Length <= 70)
            {
                m_ViewObject.Name = templateCopyName;
                return;
            }

            // Dropping the last 8 characters offsets the 8-character "Copy of " prefix: a
            // 66-character name gives 74 characters, and trimming 8 leaves 66.
            m_ViewObject.Name = templateCopyName.Remove(templateCopyName.Length - 8, 8);
        }

        /// <summary>
        /// Leaves cancel unchanged, so this presenter never blocks the host from closing.
        /// </summary>
        public void HostClosing(ref bool cancel)
        {
        }
    }
}
