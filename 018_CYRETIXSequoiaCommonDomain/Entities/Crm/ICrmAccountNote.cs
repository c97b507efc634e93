/*
 * Holds a note with an alert level, an account name and the note text.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.Crm
{
  using CYRETIX.Sequoia.Common.Domain.Enum;

  public interface ICrmAccountNote : ISequoiaEntity, IUniqueIdentifier
  {
    AccountNoteAlertLevel AlertLevel { get; set; }

    string AccountName { get; set; }

    string ClientNote { get; set; }
  }
}
