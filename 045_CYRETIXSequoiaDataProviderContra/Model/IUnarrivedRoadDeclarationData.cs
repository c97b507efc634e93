using System;

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    /// <summary>
    /// Holds information about an unarrived road declaration
    /// </summary>
    public interface IUnarrivedRoadDeclarationData
    {
        /// <summary>
        /// The declarationId of the declaration
        /// </summary>
        Guid DeclarationId { get; set; }

        /// <summary>
        /// Holds information about the transport nations
        /// </summary>
        Guid? TransportCountryId { get; set; }

        /// <summary>
        /// Holds information about the transport  id
        /// </summary>
        string TransportId { get; set; }
    }
}
