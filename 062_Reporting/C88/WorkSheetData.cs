namespace CYRETIX.Sequoia.Reporting.Reports.C88
{
    /// <summary>
    /// Sort-of a 'view model' class used to model the data needed for Exhibit 88
    /// </summary>
    internal class WorkSheetData
    {
        public int ItemNumber { get; set; }
        public string Box44 { get; set; }
        public string Box31 { get; set; }
    }
}
