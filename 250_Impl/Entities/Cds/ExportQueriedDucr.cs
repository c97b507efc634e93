namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Cds
{
    using System;
    using Domain.Entities;
    using Domain.Entities.Cds;

    /// <summary>
    /// A domain representation for ExportQueriedDucr.
    /// </summary>
    public class ExportQueriedDucr : IExportQueriedDucr
    {
        #region IExportQueriedDucr Members

        /// <summary>
        /// Gets or sets the unique id for the ExportQueriedDucr, assigned by the database.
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

        /// <summary>
        /// Gets or sets the ucr.
        /// </summary>
        /// <value>
        /// The ucr.
        /// </value>
        public string Ucr { get; set; }

        /// <summary>
        /// Gets or sets the parent mucr.
        /// </summary>
        /// <value>
        /// The parent mucr.
        /// </value>
        public string ParentMucr { get; set; }

        /// <summary>
        /// Gets or sets the declaration id.
        /// </summary>
        /// <value>
        /// The declaration id.
        /// </value>
        public string DeclarationId { get; set; }

        /// <summary>
        /// Gets or sets the route of entry.
        /// </summary>
        /// <value>
        /// The route of entry.
        /// </value>
        public string RouteOfEntry { get; set; }

        /// <summary>
        /// Gets or sets the status of entry.
        /// </summary>
        /// <value>
        /// The status of entry.
        /// </value>
        public string StatusOfEntry { get; set; }

        /// <summary>
        /// Gets or sets the total packages.
        /// </summary>
        /// <value>
        /// The total packages.
        /// </value>
        public int? TotalPackages { get; set; }

        #endregion
    }
}
