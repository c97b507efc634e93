namespace CYRETIX.Sequoia.Common.Domain.Enum
{
    public enum CtcDataElementCondition
    {
        Allowed,
        Optional,
        Forbidden,
        // the names the CTC client module reads (written for the build)
        Prohibited = Forbidden, OnlyRequiredIfValueIsPresent = Optional, NotUsed = MustNotBeChanged + 1, NA = NotUsed, MustNotBeChanged = 3
    }
}
