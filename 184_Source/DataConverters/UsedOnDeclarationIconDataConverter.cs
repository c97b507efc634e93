/*
 * Supplies the image for a grid column. A worksheet summary marked as used gets the finalise
 * image. Unused rows, and rows that are not summary objects, get a blank 1x1 bitmap.
 */
using System.Drawing;
using CYRETIX.Sequoia.Client.CdsWorksheet.Properties;
using CYRETIX.Sequoia.Client.CdsWorksheet.WorksheetsSelectionDialog;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using DevExpress.Data;

namespace CYRETIX.Sequoia.Client.CdsWorksheet.DataConverters
{
  public class UsedOnDeclarationIconDataConverter : IGridDataConverter
  {
    /// <summary>
    /// One blank bitmap is reused for every cell that shows no icon.
    /// </summary>
    private readonly Image m_NoImage = new Bitmap(1, 1);

    public UnboundColumnType ConvertsTo
    {
      get { return UnboundColumnType.Object; }
    }

    public object Convert(object rowData)
    {
      var item = rowData as AvailableWorksheetSummaryViewObject;
      if (item == null)
        return m_NoImage;

      return GetImageForWorksheetRecord(item.IsUsed);
    }

    private object GetImageForWorksheetRecord(bool used)
    {
      return !used ? m_NoImage : Resources.FinaliseImage;
    }
  
  }
}
