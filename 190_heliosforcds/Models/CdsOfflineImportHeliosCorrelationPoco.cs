/*
 * Maps one row of the Cds.CdsOfflineImportHeliosCorrelation table to an object through PetaPoco
 * attributes, pairing its own Guid key with an offline import declaration Guid.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.Mpe.Helios.DataProvider.PetaPoco.Models
{
    [TableName("[Cds].[CdsOfflineImportHeliosCorrelation]")]
    [PrimaryKey("CdsOfflineImportHeliosCorrelationID", autoIncrement = false)]
    public class CdsOfflineImportHeliosCorrelationPoco
    {
        [Column("CdsOfflineImportHeliosCorrelationID")]
        public System.Guid CdsOfflineImportHeliosCorrelationId { get; set; }

        [Column("CdsOfflineImportDeclarationID")]
        public System.Guid CdsOfflineImportDeclarationId { get; set; }

        /// <summary>
        /// Nullable, so a row can hold no value here.
        /// </summary>
        [Column("CorrelatedRowVersion")]
        public Nullable<int> CorrelatedRowVersion { get; set; }

        [Column("LastAttemptDateTime")]
        public Nullable<DateTime> LastAttemptDateTime { get; set; }

    }
}
