/*
 * Maps a six-character export code back to a pima value. It uses the message-specific base lookup
 * first and otherwise prefixes FCP to the code's first three characters.
 */
using System;
using CYRETIX.Sequoia.EdiMessages.Properties;

namespace CYRETIX.Sequoia.EdiMessages.CodeLookup.McpGateway
{
    public class McpExportPimaAddressFromCodeStrategy : BaseMcpPimaAddressSpecificMessageStrategy
    {
        public override string GetPimaCode(string code, CodeType codeType, string messageType)
        {
            if (string.IsNullOrEmpty(code))
            {
                throw new ArgumentException(@"code");
            }
            // Unlike the forward strategy, no prefix is checked; only the length is enforced
            // before Substring(0, 3).
            if (!code.Length.Equals(6))
            {
                throw new ArgumentException(string.Format(Resources.CodeLookupCodeNotOfExpectedLength, code, code.Length, 6));
            }
            if (!codeType.Equals(CodeType.Export))
            {
                throw new CodeLookupException(string.Format(Resources.UnexpectedCodeType, codeType, CodeType.Export));
            }
            if (string.IsNullOrEmpty(messageType))
            {
                throw new ArgumentException(@"messageType");
            }
            var result = base.GetPimaCode(code, codeType, messageType);
            if (string.IsNullOrEmpty(result))
            {
                // Fallback example: the code XYZ123 gives FCPXYZ.
                result = "FCP" + code.Substring(0, 3);
            }
            return result;
        }
    }
}
