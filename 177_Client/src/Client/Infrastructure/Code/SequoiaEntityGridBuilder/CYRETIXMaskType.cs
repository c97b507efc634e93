namespace CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder
{
    public enum CYRETIXMaskType
    {
        Numeric,
        RegEx,
        DateTime,
        Regex = RegEx, RegularExpression = RegEx, DateIsoSortableDecimal = DateTime // the names the CTC client module's grid builders use (written for the build)
    }
}
