/*
 * Declares a control notification record. It holds reference numbers, the notification type and
 * time, the departure office, holder and representative details, plus lists of control entries and
 * documents. Each control entry, declared first, is a numbered pair of type and text.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Notification
{ 
    public interface ICtcResponse060Control : ISequoiaEntity
    {
        int? SequenceNumber { get; set; }
        
        string Type { get; set; }
        
        string Text { get; set; }
    }

    public interface ICtcResponse060 : ISequoiaEntity
    {
        string MovementReferenceNumber { get; set; }

        string LocalReferenceNumber { get; set; }

        string NotificationType { get; set; }

        DateTime? ControlNotificationUtc { get; set; }

        string DepartureCustomsOffice { get; set; }

        string TirHolderIdentificationNumber { get; set; }

        ICtcParty HolderOfTheTransitProcedureAddress { get; set; }

        string RepresentativeIdentificationNumber { get; set; }

        string RepresentativeStatus { get; set; }

        ICtcContactPerson RepresentativeContact { get; set; }
        
        /// <summary>
        /// Nothing in this interface ties the position of an entry in this list to its nullable
        /// SequenceNumber.
        /// </summary>
        List<ICtcResponse060Control> TypeOfControls { get; set; }
        
        List<ICtcDocument> Documents { get; set; }
    }
}
