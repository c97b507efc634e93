/*
 * Maps pimaCode to a code for a code type and message type, trying a message-specific entry first
 * and then a generic recipient entry. Both passes search only the descendants of elements whose
 * name attribute equals the code type's enum name.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using CYRETIX.Common.Logging;

namespace CYRETIX.Sequoia.EdiMessages.CodeLookup.CnsGateway
{
    public abstract class BaseCnsCodeSpecificMessageStrategy : BaseCnsCodeFileStrategy, ICodeStrategy
    {
        public virtual string GetCode(string pimaCode, CodeType codeType, string messageType)
        {
            var codeDocument = GetCodesDocument();
            // First pass: a descendant whose pima and name attributes equal pimaCode and
            // messageType yields the code attribute of its parent, since Ancestors starts with the
            // nearest; a parent without code throws NullReferenceException.
            var result = codeDocument.DescendantNodes()
                                .OfType<XElement>()
                                .Where(recipientType => (string)recipientType.Attribute("name") == codeType.ToString())
                                .DescendantNodes()
                                .OfType<XElement>()
                                .Where(recipient => (string)recipient.Attribute("pima") == pimaCode && (string)recipient.Attribute("name") == messageType)
                                .Select(recipient => recipient.Ancestors().First().Attribute("code").Value);
            if (result.Count() == 0)
            {
                // This pass runs only when the message-specific pass finds nothing: any recipient
                // element with a matching pima returns its own code.
                result = codeDocument.DescendantNodes()
                                .OfType<XElement>()
                                .Where(recipientType => (string)recipientType.Attribute("name") == codeType.ToString())
                                .DescendantNodes()
                                .OfType<XElement>()
                                .Where(recipient => recipient.Name.LocalName == "recipient" && (string)recipient.Attribute("pima") == pimaCode)
                                .Select(recipient => recipient.Attribute("code").Value);
            }
            // The queries are lazy, so Count and First each scan the document again; an empty
            // string means neither pass matched.
            string r = string.Empty;

            if (result.Count() > 0)
                r = result.First();

            return r;

        }
    }
}
