using DevExpress.XtraEditors;
using DevExpress.Data.Filtering;

namespace CYRETIX.Common.Winforms
{
  /// <summary>
  /// Various Filter Functions
  /// </summary>
  public static class FilterFunctions
  {
    private static FilterControl m_FilterControl;

    /// <summary>
    /// Converts a filter string like Docpath like '[%]' into a filter criteria
    /// </summary>
    /// <param name="filterText"></param>
    /// <returns></returns>
    public static CriteriaOperator ConvertFilterStringToCriteriaOperator(string filterText)
    {
      if (m_FilterControl == null)
      {
        m_FilterControl = new FilterControl();
      }
      m_FilterControl.FilterString = filterText;
      return m_FilterControl.FilterCriteria;
    }
  }
}
