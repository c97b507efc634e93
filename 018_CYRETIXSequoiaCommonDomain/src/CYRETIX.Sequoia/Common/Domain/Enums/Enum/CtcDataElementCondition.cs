namespace CYRETIX.Sequoia.Common.Domain.Enum
{
    public enum CtcDataElementCondition
    {
        Allowed,
        Optional,
        Forbidden
    }
}
