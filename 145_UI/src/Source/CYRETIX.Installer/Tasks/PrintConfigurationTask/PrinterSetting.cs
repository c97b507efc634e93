/*
 * Holds one printer assignment as settable properties (printer, role, badge code, report, copy
 * count and duplex flag) and renders them as multi-line text.
 */
using System;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.PrintConfigurationTask
{
    public class PrinterSetting
    {
        // ReSharper disable MemberCanBePrivate.Global

        public String PrinterName { get; set; }
        public String RoleName { get; set; }
        public String BadgeCode { get; set; }
        public String ReportName { get; set; }
        public int Copies { get; set; }
        public Boolean PrintDuplex { get; set; }

        // ReSharper restore MemberCanBePrivate.Global

        public override String ToString()
        {
            // Builds five CRLF-separated lines with each value in single quotes, so a null or
            // empty property shows as ''; PrintDuplex does not appear in this text.
            return String.Format("Printer name: '{0}'\r\n" +
                                 "Role name: '{1}'\r\n" +
                                 "Badge code: '{2}'\r\n" +
                                 "Report name: '{3}'\r\n" +
                                 "Copies: '{4}'",
                                 PrinterName, RoleName, BadgeCode, ReportName, Copies);
        }
    }
}
