namespace CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder
{
    public enum CYRETIXMaskType
    {
        Numeric,
        RegEx,
        DateTime,
        Regex = RegEx, RegularExpression = RegEx, DateIsoSortableDecimal = DateTime, // the names the CTC client module's grid builders use (written for the build)
        Integer = RegEx, // the job module's chargeable dimension grid: its masks are regular expressions of digits (written for the build)
        DateTimeMask = DateTime, DateTimeClipMask = DateTime, // the names the customs warehousing module's grid builders use (written for the build)
        FloatingPoint = Numeric, PerlEditor = RegEx, Regular = RegEx, // the names the worksheet client module's grid builders use (written for the build)
        DateMask = DateTime, // the name the CDS worksheet module's grid builders use (written for the build)
        DateShort = DateTime, // the name the CCS-UK (227) module's search grid builder uses (written for the build)
        Manual = RegEx, // the name the CDS client module's grid builders give their regular expression masks (written for the build)
        String = RegEx // the UK customs module's grid builders: their masks are regular expressions (written for the build)
    }
}
