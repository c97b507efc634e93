/*
 * Row entity for ListOfflineEntry data, built only through the DataRowBuilder constructor; it
 * exposes itself through a property and can load the Declaration whose ID the row holds, using the
 * row's own PersistenceManager.
 */
using System;
using System.Data;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
  /// <summary>
  /// The DataRow implementation of ListOfflineEntry
  /// </summary>
  [Serializable]
  public sealed class ListOfflineEntry : ListOfflineEntryDataRow
  {
    #region Class Constructors and Finalizers

    // Private default constructor prevents direct instatiation
    private ListOfflineEntry() : this(null)
    {
    }

    // This constructor is required by the EntityManager
    public ListOfflineEntry(DataRowBuilder pRowBuilder)
      : base(pRowBuilder)
    {
    }

    #endregion Class Constructors and Finalizers

    #region Properties and Methods
    public ListOfflineEntry Self
    {
      get { return this; }
    }

    /// <summary>
    /// Runs the DeclarationQueries lookup on this row's DeclarationID and returns whatever entity
    /// the manager yields for it.
    /// </summary>
    public Declaration GetDeclarationFromViewObject()
    {
      return PersistenceManager.GetEntity<Declaration>(DeclarationQueries.GetDeclarationById(DeclarationID));
    }
    #endregion Properties and Methods

  }
}
