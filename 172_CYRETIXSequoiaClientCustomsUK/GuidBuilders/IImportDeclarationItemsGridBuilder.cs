/*
 * Registers a lookup edit column setting under a column name for the import items grid.
 */
namespace CYRETIX.Sequoia.Client.Customs.UK.GuidBuilders
{
  using Infrastructure.DevForce.GridBuilder;

  public interface IImportDeclarationItemsGridBuilder
  {
    void AddLookupEditColumnSetting(string name, GridLookupEditColumnSettings lookupEditColumnSettings);
  }
}
