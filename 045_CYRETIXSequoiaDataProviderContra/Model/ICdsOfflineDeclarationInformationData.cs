#region

using System;

#endregion

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    /// <summary>
    ///     Offline Declaration Information data transfer object.
    /// </summary>
    public interface ICdsOfflineDeclarationInformationData
    {
        /// <summary>
        ///     The Cds_OfflineDeclarationInformation identifier
        /// </summary>
        Guid DeclarationId { get; set; }

        /// <summary>
        ///     The Declaration type
        /// </summary>
        string DeclarationType { get; set; }

        /// <summary>
        ///     The Declaration Ucr
        /// </summary>
        string DeclarationUcr { get; set; }

        /// <summary>
        ///     The Movement reference number
        /// </summary>
        string MovementReferenceNumber { get; set; }

        /// <summary>
        ///     The Local reference number
        /// </summary>
        string LocalReferenceNumber { get; set; }

        /// <summary>
        ///     The Acceptance date
        /// </summary>
        DateTime? AcceptanceDate { get; set; }
    }
}
