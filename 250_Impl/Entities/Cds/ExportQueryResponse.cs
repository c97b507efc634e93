namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Cds
{
    using System;
    using System.Collections.Generic;
    using Domain.Entities;
    using Domain.Entities.Cds;

    /// <summary>
    /// A domain representation for ExportQueryResponse.
    /// </summary>
    public class ExportQueryResponse : IExportQueryResponse
    {
        #region IExportQueryResponse Members

        /// <summary>
        /// Gets or sets the unique id for the ExportQueryResponse, assigned by the database.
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
        /// Gets or sets the requested DUCR.
        /// </summary>
        /// <value>
        /// The requested DUCR.
        /// </value>
        public IExportQueriedDucr QueriedDucr { get; set; }

        /// <summary>
        /// Gets or sets the requested MUCR.
        /// </summary>
        /// <value>
        /// The requested MUCR.
        /// </value>
        public IExportQueriedMucr QueriedMucr { get; set; }

        /// <summary>
        /// Gets or sets the child mucr list.
        /// </summary>
        /// <value>
        /// The child mucr list.
        /// </value>
        public List<IExportQueriedMucr> ChildMucrList { get; set; } = new List<IExportQueriedMucr>();

        /// <summary>
        /// Gets or sets the child ducr list.
        /// </summary>
        /// <value>
        /// The child ducr list.
        /// </value>
        public List<IExportQueriedDucr> ChildDucrList { get; set; } = new List<IExportQueriedDucr>();

        /// <summary>
        /// Gets or sets the parent mucr.
        /// </summary>
        /// <value>
        /// The parent mucr.
        /// </value>
        public IExportQueriedMucr ParentMucr { get; set; }

        #endregion
    }
}
