/*
 * Wraps a document metadata record in a read-only view that exposes its name and creation time,
 * and hands back the wrapped record itself when callers need the full entity.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities.DocumentStore;

namespace CYRETIX.Sequoia.Client.Customs.UK.Printing
{
    public class ReportEntryViewObject
    {
        #region One-Way Properties

        /// <summary>
        /// Set only in the constructor and never reassigned; a null argument is stored as is.
        /// </summary>
        private readonly IDocumentMetaData m_WrappedEntity;

        public string Name
        {
            // Each read goes to the wrapped entity, so changes made on it show up here.
            get { return m_WrappedEntity.Name; }
        }

        public DateTime CreatedOn
        {
            get { return m_WrappedEntity.CreatedOn; }
        }

        #endregion


        #region Wrapped Source Entity

        public IDocumentMetaData WrappedEntity
        {
            get { return m_WrappedEntity; }
        }
        
        #endregion


        #region Constructor

        public ReportEntryViewObject(IDocumentMetaData documentMetaData)
        {
            m_WrappedEntity = documentMetaData;
        }

        #endregion
    }
}
