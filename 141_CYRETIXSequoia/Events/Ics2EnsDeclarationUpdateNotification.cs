/*
 * Declares a composite event whose args carry a declaration's local and movement reference
 * numbers, a message name, a status text with numeric code and date, and an optional message log
 * Guid.
 */
using System;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Ics.Events
{
    public class Ics2EnsDeclarationUpdateNotification : CompositeEvent<Ics2EnsDeclarationUpdateNotificationArgs>
    {
    }

    public class Ics2EnsDeclarationUpdateNotificationArgs
    {
        public string LocalReferenceNumber { get; set; }

        public string MovementReferenceNumber { get; set; }

        public string MessageName { get; set; }

        public string Status { get; set; }

        public Int32 StatusCode { get; set; }

        public DateTime StatusDate { get; set; }

        /// <summary>
        /// Nullable, so subscribers must handle notifications without this identifier.
        /// </summary>
        public Guid? MessageLogIdentifier { get; set; }
    }


}
