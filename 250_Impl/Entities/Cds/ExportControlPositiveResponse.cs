namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Cds
{
    using System;
    using Domain.Entities;
    using Domain.Entities.Cds;

    /// <summary>
    /// A domain representation for ExportControlPositiveResponse.
    /// </summary>
    public class ExportControlPositiveResponse : IExportControlPositiveResponse
    {
        /// <summary>
        /// Gets or sets the unique id for the ExportControlPositiveResponse, assigned by the database.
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
        /// Gets or sets the message code - might be Error, Acknowledgement or Deletion.
        /// </summary>
        /// <value>
        /// The message code.
        /// </value>
        public string MessageCode { get; set; }

        /// <summary>
        /// Gets or sets the action code - can be Create, 
        /// UpdateMovement, DeclarationAmendment, Cancellation, Deletion, 
        /// AmendmentRequest, CancellationRequest.
        /// </summary>
        /// <value>
        /// The action code.
        /// </value>
        public string ActionCode { get; set; }

        /// <summary>
        /// Gets or sets the movement reference number.
        /// </summary>
        /// <value>
        /// The movement reference number.
        /// </value>
        public string MovementReference { get; set; }

        /// <summary>
        /// Gets or sets the type of the operation.
        /// </summary>
        /// <value>
        /// The type of the operation.
        /// </value>
        public string OperationType { get; set; }
    }
}
