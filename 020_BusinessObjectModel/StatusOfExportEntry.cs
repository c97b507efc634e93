namespace CYRETIX.Sequoia.BusinessObjectModel {
  using System;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  using FensaFen.Util;
  using System.Data;
  using System.Data.Common;


  #region StatusOfExportEntry

	/// <summary>,
	/// Represents an entity with a dirty/clean state and a corresponding RDB record.
	/// <para>
	/// This class inherits from <see cref="StatusOfExportEntryDataRow"/>.
	/// </para>
	/// </summary>

  [Serializable()]
  public sealed class StatusOfExportEntry : StatusOfExportEntryDataRow {
    
    private StatusOfExportEntry() : this(null) {
    }


    /// <summary>
    /// Initializes a new instance of the StatusOfExportEntry class using the specified <see cref="DataRowBuilder"/>.
    /// </summary>
    
    public StatusOfExportEntry(DataRowBuilder pRowBuilder) : base(pRowBuilder) {

        
    }

  }
  #endregion


}
