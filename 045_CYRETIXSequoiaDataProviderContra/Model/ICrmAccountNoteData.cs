/*
 * Holds one account note: an integer AlertLevel, the account name as text and the note body in
 * ClientNote.
 */
using System;

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    public interface ICrmAccountNoteData
    {
        Guid CrmAccountNoteId { get; set; }
        int AlertLevel { get; set; }
        string AccountName { get; set; }
        string ClientNote { get; set; }
    }
}
