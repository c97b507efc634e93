/*
 * Read-only grid row whose properties read straight through to the wrapped page result each time
 * they are read, with nothing copied. The presenter builds one row per result and reads JobId and
 * UniqueConsignmentReference for its commands.
 */
using System;
using CYRETIX.Sequoia.Server.Client.CdsService;

namespace CYRETIX.Sequoia.Client.Customs.CDS.FindOleDeclaration
{
    public class FindOleDeclarationViewObject
    {
        private readonly FindCdsOleDeclarationPageResult m_WrappedEntity;

        public Guid DeclarationId => m_WrappedEntity.DeclarationId;

        public Guid JobId => m_WrappedEntity.JobId;

        public string UniqueConsignmentReference => m_WrappedEntity.UniqueConsignmentReference;

        public string JobReferenceNumber => m_WrappedEntity.JobReferenceNumber;

        public string MovementReferenceNumber => m_WrappedEntity.MovementReferenceNumber;

        public string Status => m_WrappedEntity.Status;

        public DateTime? CreatedOn => m_WrappedEntity.CreatedOn;

        public DateTime? ModifiedOn => m_WrappedEntity.ModifiedOn;

        public string ImportClearanceStatus => m_WrappedEntity.ImportClearanceStatus;

        /// <summary>
        /// A null result is stored without a check; reading any property would then throw
        /// NullReferenceException.
        /// </summary>
        public FindOleDeclarationViewObject(FindCdsOleDeclarationPageResult wrappedEntity)
        {
            m_WrappedEntity = wrappedEntity;
        }

    }
}
