/*
 * Read-side lookup entity for a document code. It forwards Code and Description to the base row
 * for grid display. It lists the statuses allowed with this code from its AllowedDocumentStatus
 * link rows, and renders as its code text.
 */
using System;
using FensaFen.Persistence;


namespace CYRETIX.Sequoia.BusinessObjectModel
{
    /// <summary>
    /// Creates the implementation for an FensaFen business object.
    /// </summary>
    [Serializable()]
    public sealed class DocumentCode : DocumentCodeDataRow
    {
       #region ..ctor

        private DocumentCode() : this(null) { }

        public DocumentCode(System.Data.DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

        #endregion

        #region Public Properties

        /// <summary>
        /// The override replaces only the getter, which returns the base value unchanged and
        /// carries the grid-column attribute.
        /// </summary>
        [EntityListGridColumn(true, 10, 50)]
        public override String Code
        {
            get { return base.Code; }
        }
        
        [EntityListGridColumn(true, 20, 150)]
        public override String Description
        {
            get { return base.Description; }
        }

        /// <summary>
        /// A list of allowed DeclarationDocumentStatuses for the given DocumentCode.
        /// </summary>
        public ReadOnlyEntityList<DocumentStatus> AllowedStatusCodes
        {
            // A fresh list is built on every read from the AllowedDocumentStatuses links, one
            // entry per link in their order. No links gives an empty list, and duplicate statuses
            // are not merged.
            get
            {
                EntityList<DocumentStatus> allowedStatuses = new EntityList<DocumentStatus>();
                foreach (AllowedDocumentStatus allowedDeclarationDocumentStatus in AllowedDocumentStatuses)
                {
                    allowedStatuses.Add(allowedDeclarationDocumentStatus.DocumentStatus);
                }

                return new ReadOnlyEntityList<DocumentStatus>(allowedStatuses);
            }
        }

        #endregion

        /// <summary>
        /// A null Code renders as an empty string, never as null.
        /// </summary>
        public override String ToString()
        {
            return (this.Code ?? String.Empty);
        }

    }
}
