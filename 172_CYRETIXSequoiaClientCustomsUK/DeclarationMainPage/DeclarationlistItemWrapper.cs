/*
 * Wraps one row of the declaration list and loads the full Declaration entity for it on demand.
 * The row's DeclarationID is wrapped in a single-key PrimaryKeyList and fetched through the
 * persistence controller. A null controller, or a fetch that returns any count other than one,
 * gives null.
 */
namespace CYRETIX.Sequoia.Client.Customs.UK.DeclarationMainPage
{
    using System;

    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;

    using FensaFen.Persistence;

    public class DeclarationlistItemWrapper : IDeclarationViewObject
    {
        private readonly DeclarationListViewObject m_ListItem;

        private readonly IPersistenceController m_PersistenceController;

        public Guid DeclarationID
        {
            get
            {
                return m_ListItem.DeclarationID;
            }
        }

        /// <summary>
        /// Either argument may be null: DeclarationID then throws on a null listItem, and a null
        /// controller makes GetDeclarationFromViewObject return null.
        /// </summary>
        public DeclarationlistItemWrapper(DeclarationListViewObject listItem, IPersistenceController persistenceController)
        {
            m_ListItem = listItem;
            m_PersistenceController = persistenceController;
        }

        public Declaration GetDeclarationFromViewObject()
        {
            if (m_PersistenceController != null)
            {
                var resultList =
                    m_PersistenceController.FetchEntities<Declaration>(
                        new PrimaryKeyList(new[] { new PrimaryKey(typeof(Declaration), DeclarationID) }));
                // Exactly one match is required; zero results or more than one both fall through
                // to return null.
                if (resultList.Count == 1)
                {
                    return resultList[0];
                }
            }

            return null;
        }
    }
}
