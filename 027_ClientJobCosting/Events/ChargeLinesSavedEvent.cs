namespace CYRETIX.Sequoia.Client.JobCosting.Events
{
    using System.Collections.Generic;

    using CYRETIX.Sequoia.Common.Domain.Events;
    using CYRETIX.Sequoia.Composite.WinForms.Events;

    /// <summary>
    /// Designates an event to for when charge lines have been saved
    /// </summary>
    public class ChargeLinesSavedEvent : CompositeEvent<ChargeLinesSavedEventPayload>
    {
    }

    /// <summary>
    /// Designates the payload of the charge lines saved event
    /// </summary>
    public class ChargeLinesSavedEventPayload
    {
        /// <summary>
        /// Gets or sets the job costing header identifier.
        /// </summary>
        /// <value>
        /// The job costing header identifier.
        /// </value>
        public IEntityIdentifier JobCostingHeaderIdentifier { get; set; }

        /// <summary>
        /// Gets or sets the update charge lines identifiers.
        /// </summary>
        /// <value>
        /// The update charge lines identifiers.
        /// </value>
        public IList<IEntityIdentifier> UpdateChargeLinesIdentifiers { get; set; }
    }
}
