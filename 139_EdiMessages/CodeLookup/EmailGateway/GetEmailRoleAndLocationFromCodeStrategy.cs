/*
 * Does the reverse of the role-and-location lookup: it turns a code into the role|location string
 * that the other email strategy splits apart.
 */
using System;
using System.Xml.Linq;
using CYRETIX.Common;
using System.Linq;

namespace CYRETIX.Sequoia.EdiMessages.CodeLookup.EmailGateway
{
    public class GetEmailRoleAndLocationFromCodeStrategy :  EmailCodeStrategyBase, IPimaCodeStrategy
    {
        public string GetPimaCode(string code, CodeType codeType, string messageType)
        {
            // Customs returns a fixed value at once, without loading the address book.
            if (codeType == CodeType.Customs)
            {
                return "EDRCHIEF";
            }

            var codesDocument = GetCodesDocument();

            // A recipient with role R and location L becomes "R|L"; a matching recipient that
            // lacks either attribute throws NullReferenceException.
            var result = codesDocument.DescendantNodes()
                            .OfType<XElement>()
                            .Where(recipientType => (string)recipientType.Attribute("name") == codeType.ToString())
                            .DescendantNodes()
                            .OfType<XElement>()
                            .Where(recipient => recipient.Name.LocalName == "recipient" && (string)recipient.Attribute("code") == code)
                            .Select(recipient => string.Format("{0}|{1}", recipient.Attribute("role").Value, recipient.Attribute("location").Value));

            // An empty string means no recipient had the given code.
            string r = string.Empty;

            if (result.Count() > 0)
                r = result.First();

            return r;
        }
    }
}
