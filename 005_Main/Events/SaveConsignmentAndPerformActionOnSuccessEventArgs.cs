using System;

using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.Client.Interface.Events
{
    /// <summary>
    /// Used to transmit information to the entity writer that enables it to update the concepts and QC once the save has completed.
    /// </summary>
    public class SaveConsignmentAndPerformActionOnSuccessEventArgs
    {
        /// <summary>
        /// Identifier of the consignment that is being saved.
        /// </summary>
        public IEntityIdentifier ConsignmentIdentifier { get; set; }

        /// <summary>
        /// Action that is done once the consignment is saved successfully when tidying.
        /// </summary>
        public Action ActionToInvokeOnSuccess { get; set; }
    }
}
