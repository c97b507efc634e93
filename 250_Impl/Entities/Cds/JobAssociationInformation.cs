namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Cds
{
    using System;
    using Domain.Entities;
    using Domain.Entities.Cds;

    /// <summary>
    /// A domain representation for JobAssociationInformation.
    /// </summary>
    public class JobAssociationInformation : IJobAssociationInformation
    {
        #region IJobAssociationInformation Members

        /// <summary>
        /// Gets or sets the unique id for the JobAssociationInformation, assigned by the database.
        /// </summary>
        /// <value>
        /// The unique id, as a <see cref="Guid" /> assigned by the database.
        /// </value>
        public Guid Id { get; set; }

        /// <summary>
        /// Gets or sets the importer.
        /// </summary>
        /// <value>
        /// The importer.
        /// </value>
        public ICdsDeclarationParty Importer { get; set; }

        /// <summary>
        /// Gets or sets the exporter.
        /// </summary>
        /// <value>
        /// The exporter.
        /// </value>
        public ICdsDeclarationParty Exporter { get; set; }

        /// <summary>
        /// Gets or sets the consignee.
        /// </summary>
        /// <value>
        /// The consignee.
        /// </value>
        public ICdsDeclarationParty Consignee { get; set; }

        /// <summary>
        /// Gets or sets the packages.
        /// </summary>
        /// <value>
        /// The packages.
        /// </value>
        public int? Packages { get; set; }

        /// <summary>
        /// Gets or sets the goods description.
        /// </summary>
        /// <value>
        /// The goods description.
        /// </value>
        public string GoodsDescription { get; set; }

        /// <summary>
        /// Gets or sets the parent container that this entity is contained within.
        /// </summary>
        /// <value>
        /// A <see cref="ISequoiaEntity" /> that is the parent container of this entity.
        /// </value>
        public ISequoiaEntity Parent { get; set; }

        #endregion
    }
}
