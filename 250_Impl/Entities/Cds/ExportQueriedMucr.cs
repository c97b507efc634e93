namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Cds
{
    using System;
    using Domain.Entities;
    using Domain.Entities.Cds;

    /// <summary>
    /// A domain representation for ExportQueriedMucr.
    /// </summary>
    public class ExportQueriedMucr : IExportQueriedMucr
    {
        #region IExportQueriedMucr Members

        /// <summary>
        /// Gets or sets the unique id for the ExportQueriedMucr, assigned by the database.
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
        /// Gets or sets a value indicating whether [shut].
        /// </summary>
        /// <value>
        /// <c>true</c> if [shut]; otherwise, <c>false</c>.
        /// </value>
        public bool Shut { get; set; }

        #endregion
    }
}
