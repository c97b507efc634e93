/*
 * Pairs an imported removal grid row with a piece of text.
 */
using System.Dynamic;

namespace CYRETIX.Sequoia.Client.CustomsWarehousing.ImportedRemovals
{
  public class GridRowData
  {
    public ImportedRemovalRowViewObject GridRow { get; set; }

    public string ChangedText { get; set; }
  }
}
