/*
 * Deletes one release note after checking and confirming with the user. DeleteErtsReleaseNote
 * first rejects a note whose ErtsDelivery is not a null business object and shows an alert. It
 * then asks the user to confirm in a two-button warning dialog. If the deletion goes ahead, every
 * open child-form view that manages the note is sent a close event. The note is then imported into
 * this controller's own persistence controller, deleted there and saved. That persistence
 * controller is created in the constructor and released only in Dispose.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Interface.Events;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using FensaFen.Persistence;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Regions;

namespace CYRETIX.Sequoia.Client.Erts.ReleaseNote
{
    public class DeleteReleaseNoteController : IDeleteReleaseNoteController, IDisposable
    {
        /// <summary>
        /// Private persistence controller created for this instance, so the import, delete and
        /// SaveChanges of a deletion all run against one controller.
        /// </summary>
        private CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services.IPersistenceController m_PersistenceController;

        private readonly IMessageBoxService m_MessageBoxService;
        private readonly IEventAggregator m_EventAggregator;
        private readonly IRegionManager m_RegionManager;

        public DeleteReleaseNoteController(IPersistenceControllerService persistenceControllerService, IMessageBoxService messageBoxService, IEventAggregator eventAggregator, IRegionManager regionManager)
        {
            m_MessageBoxService = messageBoxService;
            m_EventAggregator = eventAggregator;
            m_RegionManager = regionManager;
            
            // Created with CreatePersistenceController rather than taken as a shared one; Dispose
            // releases it.
            m_PersistenceController = persistenceControllerService.CreatePersistenceController();
        }

        /// <summary>
        /// Runs the guard, the confirmation, the view closing and the delete in that order; every
        /// early return happens before anything is changed or saved.
        /// </summary>
        public void DeleteErtsReleaseNote(BusinessObjectModel.ErtsReleaseNote releaseNoteToDelete)
        {
            if (!GuardCanDeleteReleaseNote(releaseNoteToDelete)) return;

            var dialogResult = m_MessageBoxService.PromptCustom(new CustomDialogConfig
                                                                    {
                                                                        WindowTitle = Properties.Resources.ErtsReleaseNoteCaption,
                                                                        MainInstruction = Properties.Resources.ErtsReleaseNoteDestroyAllReleaseNotesPromptMessage,
                                                                        FooterText = Properties.Resources.ErtsReleaseNoteDestroyAllReleaseNotesPromptInfo,
                                                                        FooterIcon = DialogIcon.Warning,
                                                                        UseCommandButtons = true,
                                                                        Buttons = new[]
                                                                                      {
                                                                                          new CustomDialogButton(200, "Delete Release Note"),
                                                                                          new CustomDialogButton(201, "Don't Delete Release Note")
                                                                                      }
                                                                    });

            // The buttons carry ids 200 and 201, and only 201 ends the method here; any other
            // returned value goes on to delete.
            if (dialogResult == 201) return;

            // Open views are closed before the entity is imported, deleted and saved.
            CloseAllOpenForms(releaseNoteToDelete);

            // The caller's instance is imported and fetched again here, so Delete and SaveChanges
            // act on this controller's copy.
            var relNote = ImportEntity(releaseNoteToDelete);

            relNote.Delete();
            m_PersistenceController.SaveChanges();
        }

        /// <summary>
        /// Imports the entity, fetches it back by primary key and returns the first match; an empty
        /// fetch result would make the index access throw.
        /// </summary>
        private BusinessObjectModel.ErtsReleaseNote ImportEntity(BusinessObjectModel.ErtsReleaseNote releaseNoteToDelete)
        {
            m_PersistenceController.ImportEntities(new List<Entity> { releaseNoteToDelete });

            var releaseNote = m_PersistenceController.FetchEntities<BusinessObjectModel.ErtsReleaseNote>(new PrimaryKeyList(new[]{releaseNoteToDelete.PrimaryKey}));

            return releaseNote[0];
        }

        private void CloseAllOpenForms(BusinessObjectModel.ErtsReleaseNote releaseNoteToDelete)
        {
            // ToArray runs the whole query before any close event is published. Views that do not
            // implement IReleaseNoteView are filtered out before the cast.
            var viewsToClose = m_RegionManager.Regions["region://childForms"].Views
                .Where(unknownView => unknownView is IReleaseNoteView && (unknownView as IReleaseNoteView).Presenter.ManagesObject(releaseNoteToDelete))
                .Select(unknownView => unknownView as ISequoiaView)
                .ToArray();

            foreach (var viewToClose in viewsToClose)
            {
                m_EventAggregator.GetEvent<CloseViewEvent>().Publish(viewToClose);
            }
        }

        private bool GuardCanDeleteReleaseNote(BusinessObjectModel.ErtsReleaseNote releaseNoteToDelete)
        {
            // A note linked to a delivery cannot be deleted; the user is told why and the caller
            // stops.
            if (!releaseNoteToDelete.ErtsDelivery.IsBusinessObjectNull())
            {
                m_MessageBoxService.Alert(Properties.Resources.ErtsReleaseNoteCaption, Properties.Resources.ErtsReleaseNoteCanNotDeleteDeliveredReleaseNoteMessage, null);

                return false;
            }

            return true;
        }

        public void Dispose()
        {
            m_PersistenceController.Dispose();
        }
    }
}
