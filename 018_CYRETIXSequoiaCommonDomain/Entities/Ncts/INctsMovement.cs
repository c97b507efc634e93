using System;
using CYRETIX.Sequoia.Common.Domain.Enum;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Ncts
{
    /// <summary>
    /// Interface for <see cref="NctsMovement"/>.
    /// </summary>
    public interface INctsMovement : ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// Gets or sets the dispatch country id.
        /// </summary>
        /// <value>
        /// The dispatch country.
        /// </value>
        CYRETIX.Sequoia.Common.Domain.Entities.Lookup.ICountryLookup DispatchCountry { get; set; }

        /// <summary>
        /// Gets or sets the destination country.
        /// </summary>
        /// <value>
        /// The destination country.
        /// </value>
        CYRETIX.Sequoia.Common.Domain.Entities.Lookup.ICountryLookup DestinationCountry { get; set; }

        /// <summary>
        /// Gets or sets the consignor.
        /// </summary>
        /// <value>
        /// The consignor.
        /// </value>
        CYRETIX.Sequoia.Common.Domain.Entities.Lookup.IAccountLookup Consignor { get; set; }

        /// <summary>
        /// Gets or sets the consignee.
        /// </summary>
        /// <value>
        /// The consignee.
        /// </value>
        CYRETIX.Sequoia.Common.Domain.Entities.Lookup.IAccountLookup Consignee { get; set; }
        
        /// <summary>
        /// Gets or sets the type of the transport.
        /// </summary>
        /// <value>
        /// The type of the transport.
        /// </value>
        CYRETIX.Sequoia.Common.Domain.Entities.Lookup.ITransportModeLookup TransportMode { get; set; }

        /// <summary>
        /// Gets or sets the transport country.
        /// </summary>
        /// <value>
        /// The transport country.
        /// </value>
        CYRETIX.Sequoia.Common.Domain.Entities.Lookup.ICountryLookup TransportCountry { get; set; }

        /// <summary>
        /// Gets or sets the Current status.
        /// </summary>
        /// <value>
        /// The Current status.
        /// </value>
        String NctsStatus { get; set; }

        /// <summary>
        /// Gets or sets the local reference number.
        /// </summary>
        /// <value>
        /// The local reference number.
        /// </value>
        String LocalReferenceNumber { get; set; }

        /// <summary>
        /// Gets or sets the movement reference.
        /// </summary>
        /// <value>
        /// The movement reference.
        /// </value>
        String MovementReference { get; set; }

        /// <summary>
        /// Gets or sets the transport identity.
        /// </summary>
        /// <value>
        /// The transport identity.
        /// </value>
        String TransportIdentity { get; set; }
       
        /// <summary>
        /// Gets or sets the status date time.
        /// </summary>
        /// <value>
        /// The status date time.
        /// </value>
        Nullable<DateTime> StatusDateTime { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is deleted.
        /// </summary>
        /// <value>
        ///  <c>true</c> if this instance is deleted; otherwise, <c>false</c>.
        /// </value>
        bool IsDeleted { get; set; }

        /// <summary>
        /// Gets or sets the creator
        /// </summary>
        /// <value>
        /// id of the creator
        /// </value>
        Guid CreatedBy { get; set; }

        /// <summary>
        /// Gets or sets the creation date
        /// </summary>
        /// <value>
        /// The date on which the movement was created
        /// </value>
        DateTime CreatedOn { get; set; }
        /// <summary>
        /// Gets or sets the modifier
        /// </summary>
        /// <value>
        /// id of the modifier
        /// </value>
        Nullable<Guid> ModifiedBy { get; set; }

        /// <summary>
        /// Gets or sets the modified date
        /// </summary>
        /// <value>
        /// The date on which the movement was modified
        /// </value>
        Nullable<DateTime> ModifiedOn { get; set; }

        /// <summary>
        /// Gets or sets the write off date.
        /// </summary>
        /// <value>
        /// The close date.
        /// </value>
        Nullable<DateTime> WriteOffDate { get; set; }  
      
        /// <summary>
        /// Gets or sets the into transit date.
        /// </summary>
        /// <value>
        /// The in transit date.
        /// </value>
        Nullable<DateTime> IntoTransitDate { get; set; }

        /// <summary>
        /// Gets or sets the type of the movement.
        /// </summary>
        /// <value>
        /// The type of the movement.
        /// </value>
        NctsMovementType MovementType { get; set; }
    }
}
