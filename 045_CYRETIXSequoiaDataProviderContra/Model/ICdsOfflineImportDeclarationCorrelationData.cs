#region

using System;

#endregion

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    /// <summary>
    ///     The Offline Import Declaration Correlation data transfer object.
    /// </summary>
    public interface ICdsOfflineImportDeclarationCorrelationData
    {
        /// <summary>
        /// The offline import declaration Helios correlation id.
        /// </summary>
        Guid CdsOfflineImportHeliosCorrelationId { get; set; }

        /// <summary>
        /// The offline import declaration id.
        /// </summary>
        Guid CdsOfflineImportDeclarationId { get; set; }

        /// <summary>
        /// The Correlation status row version.
        /// </summary>
        int? CorrelatedRowVersion { get; set; }

        /// <summary>
        /// The time of last correlation status update attempt.
        /// </summary>
        DateTime? LastAttemptDateTime { get; set; }
    }
}
