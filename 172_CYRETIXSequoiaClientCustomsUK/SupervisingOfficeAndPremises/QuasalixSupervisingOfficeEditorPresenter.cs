/*
 * Presenter for a modal dialog that adds a supervising office from a party's address.
 * AddQuasalixSupervisingOffice fills a view object, shows the dialog and returns the new office's
 * id, or Guid.Empty. On accept, the view's values are copied onto a new entity, validated and
 * checked against stored offices with the same details. The user may then save, not save or go
 * back to editing. Every entity goes through one persistence controller, which is created with the
 * presenter and disposed when the dialog host closes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Client.Customs.UK.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using FensaFen.Persistence;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Customs.UK.SupervisingOfficeAndPremises
{
    public class QuasalixSupervisingOfficeEditorPresenter : IQuasalixSupervisingOfficeEditorPresenter, IModalDialogPresenter
    {
        private readonly IModalDialogService m_ModalDialogService;
        private readonly IMessageBoxService m_MessageBoxService;
        private readonly IValidationDialogService m_ValidationDialogService;
        private readonly ILookupDialogService m_LookupDialogService;
        /// <summary>
        /// Made for this presenter alone and disposed in HostClosed, so an instance can't be reused
        /// after its dialog closes.
        /// </summary>
        private readonly IPersistenceController m_PersistenceController;

        /// <summary>
        /// Set only by the cancel command, so that HostClosing closes without offering to save.
        /// </summary>
        private bool m_NoSave;

        public object View
        {
            get { return QuasalixSupervisingOfficeEditorView; }
        }

        public IRegionManager RegionManager { get; set; }

        #region Define Commands.

        /// <summary>
        /// AcceptCommand and CancelCommand are not created in CreateCommands; whoever hosts the
        /// dialog must assign them before the accept or cancel handlers run.
        /// </summary>
        public ICommand AcceptCommand { get; set; }

        public ICommand CancelCommand { get; set; }

        public IQuasalixSupervisingOfficeEditorView QuasalixSupervisingOfficeEditorView { get; private set; }

        public ICommand LookupCountryCommand { get; private set; }

        public ICommand AcceptChangesCommand { get; set; }

        public ICommand CancelChangesCommand { get; set; }

        #endregion

        public QuasalixSupervisingOfficeEditorPresenter
            (IPersistenceControllerService persistenceControllerService,
            IQuasalixSupervisingOfficeEditorView editorEditorView,
            IModalDialogService modalDialogService,
            IRegionManager regionManager,
            IMessageBoxService messageBoxService,
            IValidationDialogService validationDialogService,
            ILookupDialogService lookupDialogService,
            IUnityContainer unityContainer)
        {
            m_ModalDialogService = modalDialogService;
            m_MessageBoxService = messageBoxService;
            m_ValidationDialogService = validationDialogService;
            m_LookupDialogService = lookupDialogService;
            m_PersistenceController = persistenceControllerService.CreatePersistenceController();

            QuasalixSupervisingOfficeEditorView = editorEditorView;
            RegionManager = regionManager;

            // The commands are built before the view receives its presenter, so they already exist
            // when the view reads them.
            CreateCommands(unityContainer);

            QuasalixSupervisingOfficeEditorView.SetCustomBindings(m_PersistenceController);
            QuasalixSupervisingOfficeEditorView.EditorPresenter = this;
        }

        public Guid AddQuasalixSupervisingOffice(QuasalixSupervisingOfficeParty spoffParty)
        {
            // Null party fields become empty strings, and a missing country becomes the null
            // entity rather than null.
            m_ViewObject = new QuasalixSupervisingOfficeViewObject
            {
                Name = spoffParty.Name ?? string.Empty,
                Street = spoffParty.Street ?? string.Empty,
                City = spoffParty.City ?? string.Empty,
                PostCode = spoffParty.PostCode ?? string.Empty,
                Country = spoffParty.Country ?? m_PersistenceController.GetNullEntity<Country>()
            };

            QuasalixSupervisingOfficeEditorView.SetBinding(m_ViewObject);
            object output;

            if (m_ModalDialogService.ShowDialog(this, out output) != MessageDialogResult.OK)
            {
                // The office id is returned only for an OK close; GetDialogOutput gives nothing
                // back, so this method returns the id itself.
                return Guid.Empty;
            }

            return m_SpoffId;
        }

        private void CreateCommands(IUnityContainer unityContainer)
        {
            var delegateCommandFactory = unityContainer.Resolve<IDelegateCommandFactory>();
            LookupCountryCommand = delegateCommandFactory.CreateDelegateCommand<string>(LookupCountryCommandHandler);
            AcceptChangesCommand = delegateCommandFactory.CreateDelegateCommand<object>(AcceptChangesCommandHandler);
            CancelChangesCommand = delegateCommandFactory.CreateDelegateCommand<object>(CancelChangesCommandHandler);
        }

        private void CancelChangesCommandHandler(object obj)
        {
            m_NoSave = true;
            CancelCommand.Execute(null);
        }

        private void AcceptChangesCommandHandler(object obj)
        {
            if (ValidateAndSave())
            {
                AcceptCommand.Execute(obj);
            }
        }

        /// <summary>
        /// CanSave's result decides what happens: 2 stops and keeps the dialog open, 0 saves
        /// through the controller, and any other value counts as success without saving.
        /// </summary>
        private bool ValidateAndSave()
        {
            int state = CanSave();
            if (state == 2)
            {
                return false;
            }

            // Short-circuit means SaveChanges runs only when the state is 0, and the save's own
            // result becomes the return value.
            return state != 0 || m_PersistenceController.SaveChanges();
        }

        /// <summary>
        /// Returns 2 when validation fails. Returns 0 when there is nothing to save, and 0 still
        /// leads the caller to save. Otherwise it returns whatever the duplicates prompt returns.
        /// </summary>
        private int CanSave()
        {
            // The entity is created on the first attempt and reused on later ones, so a failed
            // validation followed by a second accept doesn't add a second entity.
            if (m_NewQuasalixSupervisingOffice == null)
            {
                m_NewQuasalixSupervisingOffice =
                    m_PersistenceController.CreateEntity<QuasalixSupervisingOffice>(
                        pm => QuasalixSupervisingOffice.Create(pm));
            }

            // The view's current values are copied over on each attempt, so edits made after a
            // failed try are picked up.
            m_NewQuasalixSupervisingOffice.Name = m_ViewObject.Name;
            m_NewQuasalixSupervisingOffice.Street = m_ViewObject.Street;
            m_NewQuasalixSupervisingOffice.City = m_ViewObject.City;
            m_NewQuasalixSupervisingOffice.PostCode = m_ViewObject.PostCode;
            m_NewQuasalixSupervisingOffice.Country = m_ViewObject.Country;
            var validationResults =
                m_NewQuasalixSupervisingOffice.ValidateThis(FailedValidationType.Error | FailedValidationType.Exception)
                    .ToArray();
            if (validationResults.Any())
            {
                m_ValidationDialogService.CheckAndNotify(validationResults);
                // The id is cleared on every path except a plain save, so a stale id from an
                // earlier try can't be returned.
                m_SpoffId = Guid.Empty;
                return 2;
            }

            var matchingSpoffsQuery = QuasalixSupervisingOfficeQueries.FindMatchingSupervisingOffice(
                m_NewQuasalixSupervisingOffice);
            var matchingSpoffs = m_PersistenceController.FetchEntities<QuasalixSupervisingOffice>(matchingSpoffsQuery,
                                                                                              QueryStrategy.
                                                                                                  DataSourceOnly);
            int result = matchingSpoffs.Any() ? ShowMatches(matchingSpoffs) : 0;
            // Example: no matches gives 0, so the new entity's id is kept. A prompt answer of 1
            // gives Guid.Empty, so AddQuasalixSupervisingOffice returns empty even if the dialog
            // then closes with OK.
            m_SpoffId = result == 0 ? m_NewQuasalixSupervisingOffice.QuasalixSupervisingOfficeID : Guid.Empty;
            return result;
        }

        private int ShowMatches(IEnumerable<QuasalixSupervisingOffice> matchingSpoffs)
        {
            // Anonymous types compare by value, so two matches that both have the same name and
            // post code produce a single "Name, PostCode" line.
            var excludedFields = matchingSpoffs.Select(spoff => new {spoff.Name, spoff.PostCode}).Distinct();
            var dialogPrompt = new StringBuilder(Resources.DuplicateQuasalixSupervisingOfficeExplanation);
            dialogPrompt.Append(Environment.NewLine);
            dialogPrompt.Append(Environment.NewLine);

            foreach (var excludedField in excludedFields)
            {
                dialogPrompt.Append(excludedField.Name);
                dialogPrompt.Append(", ");
                dialogPrompt.Append(excludedField.PostCode);
                dialogPrompt.Append(Environment.NewLine);
            }

            int result = ShowMessage(dialogPrompt);
            // A result of 1 discards every pending change in the controller, including the new
            // entity. ValidateAndSave then reports success without saving.
            if (result == 1)
            {
                m_PersistenceController.RejectChanges();
            }

            return result;
        }

        private int ShowMessage(StringBuilder dialogPrompt)
        {
            CustomDialogConfig dialogConfig;

            dialogConfig = new CustomDialogConfig
            {
                MainIcon = DialogIcon.Question,
                WindowTitle = Resources.AddQuasalixSupervisingOfficeCaption,
                MainInstruction = Resources.AddQuasalixSupervisingOfficeDescription,
                MessageText = dialogPrompt.ToString(),
                Buttons = new[]
                    {
                        new CustomDialogButton(CustomDialogResult.Yes, Resources.SaveButtonCaption),
                        new CustomDialogButton(CustomDialogResult.No, Resources.DontSavebuttonCaption),
                        new CustomDialogButton(CustomDialogResult.Cancel, Resources.CancelButtonCaption)
                    }
            };

            // The int from PromptCustom is returned unchanged and read by CanSave's callers as the
            // 0/1/2 state.
            return m_MessageBoxService.PromptCustom(dialogConfig);
        }

        private void LookupCountryCommandHandler(string eventArgs)
        {
            // The text the user typed is passed as the starting lookup text, and the list can be
            // filtered by ISO code or country name.
            var dialogArgs = new Dictionary<string, object>
                {
                    {"Title", Resources.LookupCountryTitle},
                    {"Description", Resources.LookupCountryDescription},
                    {"PersistenceController", m_PersistenceController},
                    {"RdbQuery", CountryQueries.GetAllCountries()},
                    {"LookupText", eventArgs},
                    {
                        "FilterColumns",
                        new[]
                            {
                                EntityPropertyDescriptors.Country.IsoCode.Name,
                                EntityPropertyDescriptors.Country.CountryName.Name
                            }
                    }
                };
            var country = m_LookupDialogService.Lookup<Country>(null, dialogArgs);

            // A null-entity result means nothing was chosen, and the current country is left as it
            // was.
            if (country.IsBusinessObjectNull())
            {
                return;
            }

            m_ViewObject.Country = country;
        }

        #region IModalDialogPresenter Members

        public object GetDialogOutput()
        {
            return null;
        }

        public void HostClosing(ref bool cancel)
        {
            // The user is prompted only when the controller has pending changes and the user
            // didn't close through the cancel command.
            if (m_PersistenceController.HasChanges && !m_NoSave)
            {
                switch (m_MessageBoxService.PromptSave())
                {
                    case PromptSaveResult.Save:
                        // The close is cancelled when validation fails or the user goes back to
                        // editing, so the dialog stays open for correction.
                        cancel = !ValidateAndSave();
                        break;
                    case PromptSaveResult.Cancel:
                        cancel = true;
                        break;
                    default:
                        // Any answer other than Save or Cancel closes the dialog without saving.
                        cancel = false;
                        break;
                }
            }
            else
            {
                cancel = false;
            }
        }

        public void HostClosed()
        {
            m_PersistenceController.Dispose();
        }

        private QuasalixSupervisingOfficeViewObject m_ViewObject;

        /// <summary>
        /// Set by CanSave and read by AddQuasalixSupervisingOffice after the dialog closes.
        /// </summary>
        private Guid m_SpoffId;

        private QuasalixSupervisingOffice m_NewQuasalixSupervisingOffice;

        #endregion
    }
}
