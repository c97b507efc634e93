/*
 * Does the reverse of the code lookup and maps a code back to a pima value. It prefers a
 * message-specific entry and falls back to a generic recipient entry, in both cases within
 * elements whose name attribute equals the code type's enum name.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using CYRETIX.Common.Logging;

namespace CYRETIX.Sequoia.EdiMessages.CodeLookup.CnsGateway
{
    public abstract class BaseCnsPimaAddressSpecificMessageStrategy : BaseCnsCodeFileStrategy, IPimaCodeStrategy
    {
        public virtual string GetPimaCode(string code, CodeType codeType, string messageType)
        {
            var codeDocument = GetCodesDocument();
            // A descendant matches when its parent's code attribute equals code and its own name
            // equals messageType; its pima attribute is returned, and a match that lacks pima
            // throws NullReferenceException.
            var result = codeDocument.DescendantNodes()
                                .OfType<XElement>()
                                .Where(recipientType => (string)recipientType.Attribute("name") == codeType.ToString())
                                .DescendantNodes()
                                .OfType<XElement>()
                                .Where(recipient => (string)recipient.Ancestors().First().Attribute("code") == code && (string)recipient.Attribute("name") == messageType)
                                .Select(recipient => recipient.Attribute("pima").Value);

            if (result.Count() == 0)
            {
                // Runs only when no message-specific entry exists: any recipient element whose own
                // code attribute matches supplies its pima.
                result = codeDocument.DescendantNodes()
                                .OfType<XElement>()
                                .Where(recipientType => (string)recipientType.Attribute("name") == codeType.ToString())
                                .DescendantNodes()
                                .OfType<XElement>()
                                .Where(recipient => recipient.Name.LocalName == "recipient" && (string)recipient.Attribute("code") == code)
                                .Select(recipient => recipient.Attribute("pima").Value);
            }
            // An empty string signals no match in either pass; Count and First each evaluate the
            // lazy query again.
            string r = string.Empty;

            if (result.Count() > 0)
                r = result.First();

            return r;
        }
    }
}
