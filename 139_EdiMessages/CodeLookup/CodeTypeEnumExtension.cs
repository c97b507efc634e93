/*
 * Converts a CodeType into the CcsukCodeType member of the same name through one extension method,
 * so callers can write codeType.ToCcsukCodeType(); a value with no matching case becomes
 * CcsukCodeType.None.
 */
namespace CYRETIX.Sequoia.EdiMessages.CodeLookup
{
    using CYRETIX.Sequoia.Common.Domain.Enum;

    /// <summary>
    /// Code type enum extension
    /// </summary>
    public static class CodeTypeEnumExtension
    {
        /// <summary>
        /// Converts CodeType enum to CcsukCodeType
        /// </summary>
        /// <param name="codeType">Represents CodeType</param>
        /// <returns>Represents CcsukCodeType</returns>
        public static CcsukCodeType ToCcsukCodeType(this CodeType codeType)
        {
            // Each member is mapped by an explicit case rather than a numeric cast, so the result
            // does not depend on the two enums sharing underlying values.
            switch (codeType)
            {
                case CodeType.None:
                    return CcsukCodeType.None;
                case CodeType.Import:
                    return CcsukCodeType.Import;
                case CodeType.Export:
                    return CcsukCodeType.Export;
                case CodeType.Shed:
                    return CcsukCodeType.Shed;
                case CodeType.Carrier:
                    return CcsukCodeType.Carrier;
                case CodeType.Customs:
                    return CcsukCodeType.Customs;
                case CodeType.Ccsuk:
                    return CcsukCodeType.Ccsuk;
                case CodeType.Cns:
                    return CcsukCodeType.Cns;
                case CodeType.Mcp:
                    return CcsukCodeType.Mcp;
                case CodeType.Dep:
                    return CcsukCodeType.Dep;
                case CodeType.Fallback:
                    return CcsukCodeType.Fallback;
                case CodeType.Ncts:
                    return CcsukCodeType.Ncts;
                case CodeType.NctsCustoms:
                    return CcsukCodeType.NctsCustoms;
                case CodeType.Drabenix:
                    return CcsukCodeType.Drabenix;
                // A CodeType with no case here, such as an integer cast that matches no listed
                // member, returns None just like CodeType.None, so callers cannot tell the two
                // apart.
                default:
                    return CcsukCodeType.None;
            }
        }
    }
}
