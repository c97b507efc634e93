/*
 * Plain mutable data object linking a Helios correlation id to an offline import declaration id,
 * with an optional row version and last attempt time.
 */
using System;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.Mpe.Helios.Models
{
    internal class CdsOfflineImportDeclarationCorrelationData : ICdsOfflineImportDeclarationCorrelationData
    {
        public Guid CdsOfflineImportHeliosCorrelationId { get; set; }
        public Guid CdsOfflineImportDeclarationId { get; set; }
        public int? CorrelatedRowVersion { get; set; }
        public DateTime? LastAttemptDateTime { get; set; }

    }
}
