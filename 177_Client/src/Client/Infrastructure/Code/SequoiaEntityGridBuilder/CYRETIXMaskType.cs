namespace CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder
{
    public enum CYRETIXMaskType
    {
        Numeric,
        RegEx,
        DateTime
    }
}
