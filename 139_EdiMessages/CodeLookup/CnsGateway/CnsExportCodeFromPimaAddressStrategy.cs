/*
 * Maps a six-character CNS PIMA address to an export code. It checks the length, the CNS prefix,
 * the Export code type and the message type, then calls the base class's GetCode. When that
 * returns nothing, it derives the code from the address.
 */
namespace CYRETIX.Sequoia.EdiMessages.CodeLookup.CnsGateway
{
    using System;
    using CYRETIX.Sequoia.EdiMessages.Properties;

    public class CnsExportCodeFromPimaAddressStrategy : BaseCnsCodeSpecificMessageStrategy
    {
        public override string GetCode(string pimaCode, CodeType codeType, string messageType)
        {
            const int pimaCodeLength = 6;

            if (string.IsNullOrEmpty(pimaCode))
            {
                throw new ArgumentException("pimaCode");
            }

            // The exact length of six leaves three characters after the three-character prefix for
            // the fallback.
            if (!pimaCode.Length.Equals(pimaCodeLength))
            {
                throw new ArgumentException(string.Format(Resources.CodeLookupPimaCodeNotOfExpectedLength, pimaCode, pimaCode.Length, pimaCodeLength));
            }

            const string pimaAddressStart = "CNS";

            if (!pimaCode.StartsWith(pimaAddressStart))
            {
                throw new ArgumentException(string.Format(Resources.CodeLookupPimaCodeDoesNotHaveExpectedStartingString, pimaCode, pimaAddressStart));
            }

            if (!codeType.Equals(CodeType.Export))
            {
                throw new CodeLookupException(string.Format(Resources.UnexpectedCodeType, codeType, CodeType.Export));
            }

            if (string.IsNullOrEmpty(messageType))
            {
                throw new ArgumentException("messageType");
            }

            var code = base.GetCode(pimaCode, codeType, messageType);
            if (string.IsNullOrEmpty(code))
            {
                // Indexes 3 to 5 follow the prefix and are the last three characters, so CNSABC
                // gives ABC.
                code = pimaCode.Substring(pimaAddressStart.Length, 3);
            }

            return code;
        }
    }
}
