/*
 * Looks up the code for a pima value in the document returned by GetCodesDocument, accepting only
 * the Carrier, Mcp and Customs sections. Empty input, an unexpected code type and a missing match
 * all throw instead of returning an empty string, and the catch logs a generic error before
 * rethrowing.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.EdiMessages.Properties;
using StringBuilder = System.Text.StringBuilder;

namespace CYRETIX.Sequoia.EdiMessages.CodeLookup.McpGateway
{
    public class McpCodeFileCodeFromPimaAddressStrategy : BaseMcpCodeFileStrategy, ICodeStrategy
    {
        /// <summary>
        /// Builds the accepted-type list for the error text, giving "Carrier, Mcp, Customs".
        /// </summary>
        private const string EnumsFormat = "{0}, {1}, {2}";

        public string GetCode(string pimaCode, CodeType codeType, string messageType)
        {
            try
            {
                if (string.IsNullOrEmpty(pimaCode))
                {
                    throw new ArgumentException(@"pimaCode");
                }
                // A rejected type fails before any document is loaded.
                if (!codeType.Equals(CodeType.Carrier) && !codeType.Equals(CodeType.Mcp) && !codeType.Equals(CodeType.Customs))
                {
                    var enumsAsString = new StringBuilder();
                    enumsAsString.AppendFormat(EnumsFormat, CodeType.Carrier, CodeType.Mcp, CodeType.Customs);
                    throw new CodeLookupException(string.Format(Resources.UnexpectedCodeType, codeType, enumsAsString));
                }

                // Any descendant element of the matching section with an equal pima attribute
                // qualifies, not only recipient elements, and the first match in document order is
                // returned.
                var result = GetCodesDocument().DescendantNodes()
                                .OfType<XElement>()
                                .Where(recipientType => ((string) recipientType.Attribute("name")) == codeType.ToString())
                                .DescendantNodes()
                                .OfType<XElement>()
                                .Where(recipient => ((string) recipient.Attribute("pima")) == pimaCode)
                                .Select(recipient => recipient.Attribute("code").Value);
                if (result.Count() == 0)
                {
                    throw new CodeLookupException(string.Format(Resources.CodeLookupNoMatchingPimaCode, pimaCode));
                }
                return result.First();
            }
            catch (Exception)
            {
                Logger.Error("Exception occured in GetCode");
                // A bare throw keeps the original exception and stack for callers.
                throw;
            }
        }

        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(typeof (McpCodeFileCodeFromPimaAddressStrategy));
    }
}
