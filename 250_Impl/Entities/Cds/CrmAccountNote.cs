namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Cds
{
    using System;
    using Domain.Entities;
    using Domain.Entities.Crm;
    using Domain.Enum;

    /// <summary>
    /// A domain representation for CrmAccountNote.
    /// </summary>
    public class CrmAccountNote : ICrmAccountNote
    {
        #region Implementation of ISequoiaEntity

        /// <summary>
        /// Gets or sets the unique id for the CrmAccountNote, assigned by the database.
        /// </summary>
        /// <value>
        /// The unique id, as a <see cref="Guid"/> assigned by the database.
        /// </value>
        public Guid Id { get; set; }

        /// <summary>
        /// Gets or sets the parent container that this entity is contained within.
        /// </summary>
        /// <value>
        /// A <see cref="ISequoiaEntity" /> that is the parent container of this entity.
        /// </value>
        public ISequoiaEntity Parent { get; set; }

        #endregion

        /// <summary>
        /// Gets or sets the alert level.
        /// </summary>
        /// <value>
        /// The alert level.
        /// </value>
        public AccountNoteAlertLevel AlertLevel { get; set; }

        /// <summary>
        /// Gets or sets the name of the account.
        /// </summary>
        /// <value>
        /// The name of the account.
        /// </value>
        public string AccountName { get; set; }

        /// <summary>
        /// Gets or sets the client note.
        /// </summary>
        /// <value>
        /// The client note.
        /// </value>
        public string ClientNote { get; set; }
    }
}
