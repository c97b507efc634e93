/*
 * Maps a six-character, FCP-prefixed pima value to an import code. The message-specific base
 * lookup is tried first, and when it returns null or empty the code is cut from the pima value
 * itself.
 */
using System;
using CYRETIX.Sequoia.EdiMessages.Properties;

namespace CYRETIX.Sequoia.EdiMessages.CodeLookup.McpGateway
{
    public class McpImportCodeFromPimaAddressStrategy : BaseMcpCodeSpecificMessageStrategy
    {
        public override string GetCode(string pimaCode, CodeType codeType, string messageType)
        {
            if (string.IsNullOrEmpty(pimaCode))
            {
                throw new ArgumentException(@"pimaCode");
            }
            // Length and prefix are validated before the code type and messageType, which
            // guarantees the fallback Substring three characters after FCP.
            if (!pimaCode.Length.Equals(6))
            {
                throw new ArgumentException(string.Format(Resources.CodeLookupPimaCodeNotOfExpectedLength, pimaCode, pimaCode.Length, 6));
            }
            if (!pimaCode.StartsWith("FCP"))
            {
                throw new ArgumentException(string.Format(Resources.CodeLookupPimaCodeDoesNotHaveExpectedStartingString, pimaCode, "FCP"));
            }
            // Only CodeType.Import is accepted, and the message names it as the expected type.
            if (!codeType.Equals(CodeType.Import))
            {
                throw new CodeLookupException(string.Format(Resources.UnexpectedCodeType, codeType, CodeType.Import));
            }
            if (string.IsNullOrEmpty(messageType))
            {
                throw new ArgumentException(@"messageType");
            }

            var result = base.GetCode(pimaCode, codeType, messageType);
            if (string.IsNullOrEmpty(result))
            {
                // Fallback example: FCPABC becomes ABC.
                result = pimaCode.Substring("FCP".Length, 3);
            }
            return result;
        }
    }
}
