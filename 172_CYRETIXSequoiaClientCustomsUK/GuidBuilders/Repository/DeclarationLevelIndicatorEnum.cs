/*
 * Declaration level: header or item, each for import and export.
 */
namespace CYRETIX.Sequoia.Client.Customs.UK.GuidBuilders.Repository
{
  public enum DeclarationLevelIndicatorEnum
  {
    ImportHeader,

    ImportItem,

    ExportHeader,

    ExportItem,
  }
}
