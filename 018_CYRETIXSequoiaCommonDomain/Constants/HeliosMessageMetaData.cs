/*
 * Names used as metadata keys on Helios messages. They cover HTTP results, declaration and
 * movement references, submission details, failure and deletion reasons, document storage and
 * toast conversation data. The stored key is the string value, which usually repeats the member
 * name. Where the two differ, only the value counts when metadata is written or read.
 */
namespace CYRETIX.Sequoia.Common.Domain.Constants
{
    public static class HeliosMessageMetaDataConstants
    {
        public const string HttpStatusCode = "HttpStatusCode";

        public const string HttpResponseContent = "HttpResponseContent";

        public const string LocalReferenceNumber = "LocalReferenceNumber";

        public const string TraderReference = "TraderReference";

        public const string BadgeCode = "BadgeCode";

        public const string BadgeLocation = "BadgeLocation";
        
        public const string Gateway = "Gateway";

        public const string DeclarationType = "DeclarationType";

        public const string SequoiaVersionNumber = "SequoiaVersionNumber";

        public const string RequestKey = "RequestKey";
        
        public const string MessageId = "MessageId";

        public const string SubmittedOn = "SubmittedOn";

        public const string SubmittedBy = "SubmittedBy";

        public const string TargetCspSystem = "TargetCspSystem";

        public const string SupersedingMrn = "SupersedingMrn";

        public const string ReasonForDeletion = "ReasonForDeletion";

        public const string ReasonForCommunicationFailure = "ReasonForCommunicationFailure";

        public const string ReasonForDeclarationAmendment = "ReasonForDeclarationAmendment";

        public const string ReasonForMessageNotSent = "ReasonForMessageNotSent";

        public const string MovementReferenceNumber = "MovementReferenceNumber";

        /// <summary>
        /// The value ends in a capital ID while the member ends in Id, so a lookup that uses the
        /// member name as text would miss.
        /// </summary>
        public const string DocumentStoreId = "DocumentStoreID";

        public const string DocumentFilename = "DocumentFilename";

        public const string OriginalFileName = "OriginalFileName";

        public const string FsdAssociatedMrns = "FsdAssociatedMrns";

        /// <summary>
        /// The value leaves out Offline and reads FsdImportDeclarationPrimaryKey, so the member
        /// name and the stored key differ.
        /// </summary>
        public const string FsdOfflineImportDeclarationPrimaryKey = "FsdImportDeclarationPrimaryKey";

        public const string RowVersion = "RowVersion";

        public const string AssociatedEntityId = "AssociatedEntityId";

        public const string UserIds = "UserIds";

        public const string UniqueConsignmentRefererence = "UniqueConsignmentRefererence";

        public const string CdsMessageLogId = "CdsMessageLogId";

        public const string ToastConversationId = "ToastConversationId";

        public const string ToastMessageVersion = "ToastMessageVersion";

        public const string OleQueryBatch = "OleQueryBatch";

        public const string DocumentIdentifiers = "DocumentIdentifiers";
    }
}
