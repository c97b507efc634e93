/*
 * Pairs a Helios correlation id with an offline import declaration id, plus an optional row
 * version and last attempt time that may be null.
 */
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using System;

namespace CYRETIX.Sequoia.Mpe.Helios.DataProvider.PetaPoco
{
    public class CdsOfflineImportDeclarationCorrelationData : ICdsOfflineImportDeclarationCorrelationData
    {
      public Guid CdsOfflineImportHeliosCorrelationId{ get; set; }
      public Guid CdsOfflineImportDeclarationId{ get; set; }
      public int? CorrelatedRowVersion{ get; set; }
      public DateTime? LastAttemptDateTime{ get; set; }
    }
}
