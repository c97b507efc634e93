/*
 * Concrete row type that HandlingCodeDataTable builds from a DataRowBuilder; the private
 * parameterless constructor passes null to it.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel
{
  using System;
  using System.Data;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;

  #region HandlingCode
  [Serializable()]
  public sealed class HandlingCode : HandlingCodeDataRow {
    #region Factory

    private HandlingCode() : this(null) {}

    public HandlingCode(DataRowBuilder pRowBuilder) : 
      base(pRowBuilder) {}
    #endregion
  }
  #endregion
}
