using System.Collections.Generic;
using System.Linq;

using CYRETIX.Sequoia.Api.Common.Domain;
using CYRETIX.Sequoia.Common.Domain.Entities.Consolidation;

namespace CYRETIX.Sequoia.Api.Services.Requests.Consolidation.MapperFactory
{
  /// <summary>
  /// ConsolidationMapper contract
  /// </summary>
  public interface IConsolidationMapper
  {
    /// <summary>
    /// Transforms external data to Consolidation
    /// </summary>
    /// <param name="consolidation">external data</param>
    /// <returns>Consolidation transformed to</returns>
    IConsolidation MapConsolidation(consolidation consolidation, IList<string> errors);

    /// <summary>
    /// Updates a Consolidation from external data
    /// </summary>
    /// <param name="consolidation">external data</param>
    /// <param name="consolidationToUpdate">Consolidation to update</param>
    /// <returns>Consolidation upated</returns>
    IConsolidation UpdateConsolidation(
      consolidationAmendment consolidation, IConsolidation consolidationToUpdate, IList<string> errors);
  }

  /// <summary>
  /// Provides ConsolidationMapper 
  /// </summary>
  public interface IConsolidationMapperFactory
  {
    /// <summary>
    /// Provides suitable mapper
    /// </summary>
    /// <param name="consolidationType">type of consolidation</param>
    /// <returns>Mapper</returns>
    IConsolidationMapper GetMapper(string consolidationType);
  }
}
