/*
 * Holds an external reference as a pair of code and reference strings.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.Ctc
{
  public interface ICtcMovementExternalReference : ISequoiaEntity, IUniqueIdentifier
  {
    string Code { get; set; }
    
    string Reference { get; set; }
  }
}
