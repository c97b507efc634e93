namespace CYRETIX.Sequoia.BusinessObjectModel {

  using System;

  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  using FensaFen.Util;
  using System.Data;

  /// <summary>
  /// CustomsWarehouseSite provides the custom functionality and business logic for sites defined by Customs and Excise in the United Kingdom.
  /// </summary>
  [Serializable()]
  public sealed class CustomsWarehouseSite : CustomsWarehouseSiteDataRow {

    /// <summary>
    /// For internal use only.
    /// </summary>
    private CustomsWarehouseSite() : this(null) {
    }

    /// <summary>
    /// Initializes a new instance of the CustomsWarehouseSite class with the specified row builder.
    /// </summary>
    /// <param name="pRowBuilder">A DataRowBuilder object used to construct a DataRow.</param>
    public CustomsWarehouseSite(DataRowBuilder pRowBuilder) : base(pRowBuilder) {

    }

    /// <summary>
    /// Return the string representation of the class.
    /// </summary>
    public override string ToString() {
      return this.ShortCode;
    }
  }
}
