/*
 * Maps a six-character export code to a CNS PIMA address. It calls the base class's GetPimaCode
 * first and otherwise puts CNS in front of the first three code characters.
 */
namespace CYRETIX.Sequoia.EdiMessages.CodeLookup.CnsGateway
{
    using System;
    using CYRETIX.Sequoia.EdiMessages.Properties;

    public class CnsExportPimaAddressFromCodeStrategy : BaseCnsPimaAddressSpecificMessageStrategy
    {
        public override string GetPimaCode(string code, CodeType codeType, string messageType)
        {
            const int codeLength = 6;

            if (string.IsNullOrEmpty(code))
            {
                throw new ArgumentException("code");
            }

            if (!code.Length.Equals(codeLength))
            {
                throw new ArgumentException(string.Format(Resources.CodeLookupCodeNotOfExpectedLength, code, code.Length, codeLength));
            }

            // The checks run in the order code, length, code type and then message type, and each
            // failure throws before the base lookup.
            if (!codeType.Equals(CodeType.Export))
            {
                throw new CodeLookupException(string.Format(Resources.UnexpectedCodeType, codeType, CodeType.Export));
            }

            if (string.IsNullOrEmpty(messageType))
            {
                throw new ArgumentException("messageType");
            }

            const string pimaStart = "CNS";

            var pimaCode = base.GetPimaCode(code, codeType, messageType);
            if (string.IsNullOrEmpty(pimaCode))
            {
                // ABC123 becomes CNSABC. Only three code characters survive, so the export code
                // strategy's fallback on CNSABC returns ABC.
                pimaCode = pimaStart + code.Substring(0, 3);
            }

            return pimaCode;
        }
    }
}
