/*
 * A concrete profile row type that adds only a protected constructor, which passes the
 * DataRowBuilder to NctsProfileDataRow.
 */
using System;
using System.Data;
using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.SecurityObjectModel {
[Serializable]
  public class NctsProfile: NctsProfileDataRow {


    protected NctsProfile(DataRowBuilder pRowBuilder)
      : base(pRowBuilder) {
    }
  }

}
