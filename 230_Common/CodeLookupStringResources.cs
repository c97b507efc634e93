/*
 * Republishes five CodeLookupResources strings as static readonly fields. Each value is read from
 * its source once, when the class is first initialized, and stays fixed for the rest of the
 * process.
 */
namespace CYRETIX.Sequoia.Common.Resources
{
    public static class CodeLookupStringResources
    {
        public static readonly string NoMatchingCodeStrategyFound = CodeLookupResources.NoMatchingCodeStrategyFound;
        public static readonly string NoMatchingPimaStrategyFound = CodeLookupResources.NoMatchingPimaStrategyFound;
        public static readonly string UnexpectedCodeType = CodeLookupResources.UnexpectedCodeType;
        public static readonly string ExpectedXToBeCodeTypeYButGotCodeTypeZ = CodeLookupResources.ExpectedXToBeCodeTypeYButGotCodeTypeZ;
        public static readonly string CodeTypeShouldNotBeNone = CodeLookupResources.CodeTypeShouldNotBeNone;
    }
}
