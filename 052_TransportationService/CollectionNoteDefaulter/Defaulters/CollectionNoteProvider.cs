/*
 * Picks the collection note defaulter for an entity by its type name and returns that defaulter's
 * note tied back to the source entity. The Unity container holds the defaulters registered under
 * names. Create resolves one by the identifier's EntityType, runs it and sets the note's Parent. A
 * missing registration is logged as a warning and produces a null result instead of an exception.
 */
using System;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.TransportationService.CollectionNoteDefaulter.Interfaces;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.TransportationService.CollectionNoteDefaulter.Defaulters
{
    public class CollectionNoteProvider : ICollectionNoteProvider
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly IUnityContainer m_UnityContainer;

        public CollectionNoteProvider(IUnityContainer unityContainer)
        {
            m_UnityContainer = unityContainer;
        }

        public ICollectionNote Create(IEntityIdentifier entityIdentifier)
        {
            try
            {
                // EntityType serves as the registration name, so each entity kind needs its own
                // named ICollectionNoteDefaulter registration.
                var collectionNote =
                    m_UnityContainer.Resolve<ICollectionNoteDefaulter>(entityIdentifier.EntityType).Create(entityIdentifier);

                if (collectionNote == null)
                {
                    return null;
                }

                // The identifier must also be an ISequoiaEntity. Otherwise this cast throws
                // InvalidCastException, which the catch below does not handle.
                collectionNote.Parent = (ISequoiaEntity)entityIdentifier;

                return collectionNote;
            }
            catch (ResolutionFailedException exception)
            {
                // Only resolution failures are caught here. Exceptions thrown inside a defaulter's
                // Create still reach the caller.
                Logger.Warn(x => x.Message("Failed to resolve ICollectionNoteDefaulter with name {0}", entityIdentifier.EntityType)
                    .Exception(exception));

                return null;
            }
        }
    }
}
