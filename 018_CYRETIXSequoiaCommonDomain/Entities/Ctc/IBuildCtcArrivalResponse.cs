/*
 * Holds the result of building a CTC arrival: the arrival object and a list of build error
 * strings.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.Ctc
{
  using System.Collections.Generic;
  using Arrival;

  public interface IBuildCtcArrivalResponse : ISequoiaEntity, IUniqueIdentifier
  {
    ICtcArrival CtcArrival { get; set; }
    IList<string> BuildErrors { get; set; }
  }
}
