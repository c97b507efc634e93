/*
 * Holds a contact person's name, phone number and email, all as plain strings.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.Ctc
{
  public interface ICtcContactPerson : ISequoiaEntity, IUniqueIdentifier
  {
    string ContactName { get; set; }

    string ContactPhoneNumber { get; set; }

    string ContactEmail { get; set; }
  }
}
