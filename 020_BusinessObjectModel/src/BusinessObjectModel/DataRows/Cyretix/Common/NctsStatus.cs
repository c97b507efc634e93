/*
 * Concrete sealed row type that NctsStatusDataTable creates. It adds no members and forwards its
 * builder to NctsStatusDataRow.
 */
using System;
using System.Data;
using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using BNO = CYRETIX.Sequoia.BusinessObjectModel;

namespace CYRETIX.Sequoia.BusinessObjectModel {
  [Serializable()]
  public sealed class NctsStatus : NctsStatusDataRow {      
    private NctsStatus() : this((DataRowBuilder)null) { }
    public NctsStatus (System.Data.DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
  }
}
