/*
 * Sealed concrete row for the JobTaskStatusCollectionNote link, adding a factory that creates a
 * row through the job task status's PersistenceManager and then sets both relations.
 */
using System;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using FensaFen.Persistence;
using FensaFen.Util;

namespace CYRETIX.Sequoia.BusinessObjectModel {
  #region JobTaskStatusCollectionNote

  /// <summary>
  /// This class represents a row of data from the 'JobTaskStatusCollectionNote' DataTable.
  /// </summary>
  
  [Serializable]
  public sealed class JobTaskStatusCollectionNote : JobTaskStatusCollectionNoteDataRow
  {
    private JobTaskStatusCollectionNote(): this((DataRowBuilder) null) {
    }

    public JobTaskStatusCollectionNote(System.Data.DataRowBuilder pRowBuilder) : base(pRowBuilder) {
    }
    
    /// <summary>
    /// jobTaskStatus must be non-null because its PersistenceManager is read first; both relations
    /// are assigned through the property setters after the row is created.
    /// </summary>
    internal static JobTaskStatusCollectionNote Create(JobTaskStatus jobTaskStatus, CollectionNote collectionNote) 
    {
      var m = Create<JobTaskStatusCollectionNote>(jobTaskStatus.PersistenceManager);

      m.JobTaskStatus = jobTaskStatus;
      m.CollectionNote = collectionNote;

      return m;
    }

  } // End JobTaskStatusCollectionNote
  #endregion

}
