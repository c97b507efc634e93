/*
 * Holds a place by UN/LOCODE, country and location text, and ICtcMovement uses it for unloading as
 * well.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.Ctc
{
  public interface ICtcPlaceOfLoading : ISequoiaEntity, IUniqueIdentifier
  {
    string UNLocode { get; set; }

    string Country { get; set; }

    string Location { get; set; }
  }
}
