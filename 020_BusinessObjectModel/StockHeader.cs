namespace CYRETIX.Sequoia.BusinessObjectModel {
  using System;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  using FensaFen.Util;
  using System.Data;
  using System.Data.Common;


  #region StockHeader

	/// <summary>,
	/// Represents an entity with a dirty/clean state and a corresponding RDB record.
	/// <para>
	/// This class inherits from <see cref="StockHeaderDataRow"/>.
	/// </para>
	/// </summary>

  [Serializable()]
  public sealed class StockHeader : StockHeaderDataRow {
    
    private StockHeader() : this(null) {
    }


    /// <summary>
    /// Initializes a new instance of the StockHeader class using the specified <see cref="DataRowBuilder"/>.
    /// </summary>
    
    public StockHeader(DataRowBuilder pRowBuilder) : base(pRowBuilder) {

        
    }

  }
  #endregion


}
