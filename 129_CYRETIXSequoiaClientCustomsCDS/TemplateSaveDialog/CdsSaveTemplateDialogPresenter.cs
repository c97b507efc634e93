/*
 * Drives a modal dialog for saving a CDS declaration template, either in place or as a copy.
 * ShowDialog copies the template's name, description and account into a bound view object and
 * opens the dialog, where the user edits them and may look up an account by filter. Accepting
 * writes the edited values onto the template and hands it to the save manager. If the manager
 * returns null, the template's earlier values are restored. On success the metadata is kept for
 * GetDialogOutput, and AcceptCommand is executed.
 */
using System;
using CYRETIX.Sequoia.Client.Customs.CDS.TemplateManagers;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Client.Infrastructure.Lookup;
using Microsoft.Practices.Composite.Regions;

namespace CYRETIX.Sequoia.Client.Customs.CDS.TemplateSaveDialog
{
    class CdsSaveTemplateDialogPresenter : ICdsSaveTemplateDialogPresenter, IModalDialogPresenter
    {
        private readonly ICdsSaveTemplateDialog m_View;
        private readonly ILookupHandler m_LookupHandler;
        private readonly IModalDialogService m_ModalDialogService;
        private readonly ISaveCdsDeclarationTemplateManager m_SaveCdsDeclarationTemplateManager;
        private readonly CdsSaveTemplateDialogViewObject m_ViewObject;
        /// <summary>
        /// Null until the first successful save; ShowDialog does not clear it, so GetDialogOutput
        /// returns whatever was last stored.
        /// </summary>
        private SavedTemplateMetaData m_SaveResult;
        private ICdsDeclarationTemplate m_TemplateToProcess;
        private readonly ISequoiaEntityLookupService m_LookupService;
        /// <summary>
        /// Set on each ShowDialog call; it controls the copy-name suggestion and whether the
        /// template Id is cleared before saving.
        /// </summary>
        private bool m_IsSaveAs;

        object IModalDialogPresenter.View { get { return m_View; } }

        public IRegionManager RegionManager { get; set; }

        public ICommand AcceptCommand { get; set; }

        public ICommand CancelCommand { get; set; }

        public ICommand AcceptChangesCommand { get; private set; }

        public ICommand LookupAccountCommand { get; private set; }

        public CdsSaveTemplateDialogPresenter(ICdsSaveTemplateDialog view, IDelegateCommandFactory delegateCommandFactory,
            IRegionManager regionManager, ILookupHandler lookupHandler, IModalDialogService modalDialogService,
            ISaveCdsDeclarationTemplateManager saveCdsDeclarationTemplateManager, ISequoiaEntityLookupService lookupService)
        {
            this.RegionManager = regionManager;
            m_View = view;
            m_LookupHandler = lookupHandler;
            m_ModalDialogService = modalDialogService;
            m_SaveCdsDeclarationTemplateManager = saveCdsDeclarationTemplateManager;
            m_LookupService = lookupService;
            m_ViewObject  = new CdsSaveTemplateDialogViewObject();
            // The view object is created and bound here, before commands exist and before the view
            // receives the presenter through SetPresenter.
            m_View.SetBindingSource(m_ViewObject);
            this.CreateCommands(delegateCommandFactory);
            m_View.SetPresenter(this);
        }

        public MessageDialogResult ShowDialog(ICdsDeclarationTemplate templateToProcess, bool isSaveAs)
        {
            m_TemplateToProcess = templateToProcess;
            m_IsSaveAs = isSaveAs;
            // These setters raise change notifications, which also mark the view object dirty.
            m_ViewObject.TemplateAccount = templateToProcess.TemplateAccount;
            m_ViewObject.Name = templateToProcess.Name;
            m_ViewObject.TemplateDescription = templateToProcess.Description;
            if (m_IsSaveAs)
            {
                this.FormatTemplateName();
            }
            object result;
            // The out result from the modal service is ignored; the saved metadata is read
            // separately through GetDialogOutput.
            return m_ModalDialogService.ShowDialog(this, out result);
        } 

        /// <summary>
        /// Suggests "Copy of" followed by the name for save-as. A suggestion of up to 200
        /// characters is kept whole. For a 195-character name the suggestion is 203 characters, so
        /// its last 8 characters are cut, leaving 195. A null or empty name leaves the copied name
        /// unchanged.
        /// </summary>
        private void FormatTemplateName()
        {
            if (string.IsNullOrEmpty(m_TemplateToProcess.Name))
            {
                return;
            }
            var suggestedNew = string.Format("Copy of {0}", m_TemplateToProcess.Name);
            if (suggestedNew.Length <= 200)
            {
                m_ViewObject.Name = suggestedNew;
                return;
            }
            m_ViewObject.Name = suggestedNew.Remove(suggestedNew.Length - 8, 8);
        }

        /// <summary>
        /// Never cancels closing, whatever the dialog state.
        /// </summary>
        public void HostClosing(ref bool cancel)
        {
        }

        public object GetDialogOutput()
        {
            return m_SaveResult;
        }

        private void CreateCommands(IDelegateCommandFactory delegateCommandFactory)
        {
            this.AcceptChangesCommand = delegateCommandFactory.CreateDelegateCommand<object>(this.AcceptChangesCommandHandler);
            this.LookupAccountCommand = delegateCommandFactory.CreateDelegateCommand<LookupAccountArgs>(this.LookupAccountCommandHandler);
        }

        private void LookupAccountCommandHandler(LookupAccountArgs obj)
        {
            var filter = obj.Filter;
            // An automatic lookup with an empty filter clears the account; a manual lookup
            // continues even with a null or empty filter.
            if (!obj.IsManualLookup && string.IsNullOrEmpty(filter))
            {
                m_ViewObject.TemplateAccount = null;
                return;
            }
            // Single quotes are doubled so the text stays inside the quoted Like patterns, e.g.
            // it's becomes it''s inside '%it''s%'.
            var escapedFilter = filter == null ? null : filter.Replace("'", "''");
            // The text is matched anywhere in either the short code or the name, and only active
            // accounts are considered.
            var additionalFilter = string.Format("([ShortCode] Like '%{0}%' or [Name] Like '%{1}%') AND ",
                escapedFilter, escapedFilter) + "[IsActive] = true";
            var accountLookup =
                m_LookupService.GetSingleLookup<IAccountLookup>(
                    additionalFilter);
            // A single match is applied directly; otherwise the lookup handler receives the raw,
            // unescaped filter and binds its result to the view object's TemplateAccount property.
            if (accountLookup != null)
            {
                m_ViewObject.TemplateAccount = accountLookup;
                return;
            }
            m_LookupHandler.HandleLookup<IAccountLookup>(obj.Filter, m_ViewObject, "TemplateAccount", "self", null, null, false);
        }

        private void AcceptChangesCommandHandler(object obj)
        {
            if (!SaveAndValidateTemplate())
            {
                return;
            }
            // Cleared only after a successful save, so a failed save leaves the dialog marked
            // dirty.
            m_ViewObject.IsDirty = false;
            AcceptCommand.Execute(null);
        }

        /// <summary>
        /// Applies the edits to the template and saves it. On failure it rolls the four touched
        /// fields back so the caller's template is left as it was. It returns true only when the
        /// manager returns metadata.
        /// </summary>
        private bool SaveAndValidateTemplate()
        {
            var oldName = m_TemplateToProcess.Name;
            var oldDescription = m_TemplateToProcess.Description;
            var oldTemplateAccount = m_TemplateToProcess.TemplateAccount;
            var oldEntityId = m_TemplateToProcess.Id;
            m_TemplateToProcess.Name = m_ViewObject.Name;
            m_TemplateToProcess.Description = m_ViewObject.TemplateDescription;
            m_TemplateToProcess.TemplateAccount = m_ViewObject.TemplateAccount;
            if (m_IsSaveAs)
            {
                // Clearing the Id makes save-as send the template with Guid.Empty instead of its
                // existing identifier; the old Id is put back if saving fails.
                m_TemplateToProcess.Id = Guid.Empty;
            }

            var saveResult = m_SaveCdsDeclarationTemplateManager.ValidateAndSaveTemplate(m_TemplateToProcess);
            if (saveResult == null)
            {
                m_TemplateToProcess.Name = oldName;
                m_TemplateToProcess.Description = oldDescription;
                m_TemplateToProcess.TemplateAccount = oldTemplateAccount;
                m_TemplateToProcess.Id = oldEntityId;
                return false;
            }
            // The manager fills only row version and identifier; name, description and account are
            // copied from the dialog's view object.
            saveResult.AccountLookup = m_ViewObject.TemplateAccount;
            saveResult.TemplateName = m_ViewObject.Name;
            saveResult.TemplateDescription = m_ViewObject.TemplateDescription;
            m_SaveResult = saveResult;
            return true;
        }
    }
}
