// Restored: the generated entity code below is missing from the first commit; it is written after the columns its
// callers, its property descriptor and its neighbours name, in the style of the generated files around it.
using System;
using System.ComponentModel;
using System.Data;
using System.Runtime.Serialization;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.BusinessObjectModel {

  /// <summary>A row of data in the AccountNote table.</summary>
  [Serializable]
  public sealed class AccountNote : AccountNoteDataRow {
    private AccountNote() : this(null) { }
    public AccountNote(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

    /// <summary>A new note of the account.</summary>
    internal static AccountNote Create(Account ownerAccount) {
      var note = Create<AccountNote>(ownerAccount.PersistenceManager);
      note.Account = ownerAccount;
      return note;
    }
  }
}
