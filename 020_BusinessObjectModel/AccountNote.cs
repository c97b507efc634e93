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

    /// <summary>Links the alert type to the note, once (236's client notes editor calls it when an alert type is ticked).</summary>
    public void AssociateAlertType(AccountNoteAlertType alertType) {
      foreach (AccountNoteAccountAlertType link in AccountNoteAccountAlertTypes) {
        if (link.AccountNoteAlertType == alertType) return;
      }
      var newLink = Create<AccountNoteAccountAlertType>(PersistenceManager);
      newLink.AccountNote = this;
      newLink.AccountNoteAlertType = alertType;
    }

    /// <summary>Deletes the note's links to the alert type (when it is unticked).</summary>
    public void RemoveAlertType(AccountNoteAlertType alertType) {
      foreach (AccountNoteAccountAlertType link in new System.Collections.Generic.List<AccountNoteAccountAlertType>(AccountNoteAccountAlertTypes)) {
        if (link.AccountNoteAlertType == alertType) link.Delete();
      }
    }
  }
}
