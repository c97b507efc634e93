/*
 * Creates export-air role badge rows through the persistence manager. Each gets a new Guid key,
 * the local creation time and the current Windows user's name, and is then registered with the
 * manager.
 */
using System;
using System.Data;
using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;  
using CYRETIX.Common;  

namespace CYRETIX.Sequoia.SecurityObjectModel {
  #region ExportAirRoleBadge
   
  [Serializable]
  public sealed class ExportAirRoleBadge : ExportAirRoleBadgeDataRow
  {
    private ExportAirRoleBadge() : this(null) {
    }

    public ExportAirRoleBadge(DataRowBuilder pRowBuilder) : base(pRowBuilder) {
    }

    public static ExportAirRoleBadge Create(PersistenceManager pManager) {
      ExportAirRoleBadge entity = pManager.CreateEntity<ExportAirRoleBadge>();
      entity[EntityPropertyDescriptors.ExportAirRoleBadge.ExportAirRoleBadgeID.Name] = CYRETIX.Common.GuidComb.NewComb(); 
      entity.CreatedOn = DateTime.Now;
      System.Security.Principal.WindowsIdentity user = System.Security.Principal.WindowsIdentity.GetCurrent();
      // When no Windows identity is returned, CreatedBy is left unset.
      if (user != null) {
        entity.CreatedBy = user.Name;
      }
      // Registration comes last, so the manager receives the entity with its key and creation
      // fields already filled.
      entity.AddToManager();
      return entity;
    }
  }

  #endregion
}
