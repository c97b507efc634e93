/*
 * Supplies the declaration property-changed handlers as an enumerable sequence.
 */
namespace CYRETIX.Sequoia.Client.Customs.UK.DeclarationSmarts
{
  using System.Collections.Generic;

  public interface IDeclarationPropertyChangedHandlerProvider
  {
    IEnumerable<IDeclarationPropertyChangedHandler> GetHandlers();
  }
}
