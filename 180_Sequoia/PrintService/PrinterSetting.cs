namespace CYRETIX.Sequoia.Common.Configuration.PrintService
{
    using System;

    /// <summary>
    /// One printer mapping of the print service configuration: the printer, and the report, role or badge it prints for.
    /// </summary>
    public class PrinterSetting
    {
        public String PrinterName { get; set; }
        public String RoleName { get; set; }
        public String BadgeCode { get; set; }
        public String ReportName { get; set; }
        public int Copies { get; set; }
        public Boolean PrintDuplex { get; set; }

        public override String ToString()
        {
            return String.Format("Printer name: '{0}'\r\n" +
                                 "Role name: '{1}'\r\n" +
                                 "Badge code: '{2}'\r\n" +
                                 "Report name: '{3}'\r\n" +
                                 "Copies: '{4}'",
                                 PrinterName, RoleName, BadgeCode, ReportName, Copies);
        }
    }
}
