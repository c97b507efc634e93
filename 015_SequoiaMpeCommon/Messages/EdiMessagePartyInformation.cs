/*
 * Pairs a party code with its CodeType; EdiMessageSendInformation holds one for the sender and one
 * for the recipient.
 */
using CYRETIX.Sequoia.EdiMessages.CodeLookup;

namespace CYRETIX.Sequoia.Mpe.Common.Messages
{
    public class EdiMessagePartyInformation
    {
        public CodeType CodeType { get; set; }
        public string Code { get; set; }

        public EdiMessagePartyInformation(CodeType codeType, string code)
        {
            CodeType = codeType;
            Code = code;
        }
    }
}
