/*
 * Finds a recipient's code from pimaCode given as role|location. It searches within the section
 * whose name attribute equals the code type's enum name and returns an empty string when no
 * recipient matches.
 */
using System;
using System.Xml.Linq;
using static CYRETIX.Common.Guard;
using System.Linq;

namespace CYRETIX.Sequoia.EdiMessages.CodeLookup.EmailGateway
{
    public class GetEmailCodeFromRoleAndLocationStrategy :  EmailCodeStrategyBase, ICodeStrategy
    {
        public string GetCode(string pimaCode, CodeType codeType, string messageType)
        {
            Check.ArgumentNotNullString(pimaCode, "pimaCode");

            var codesDocument = GetCodesDocument();

            // For example, "R|L" yields role R and location L, while "R" or "R|L|X" fails the
            // two-segment check. The address book has already been loaded, with its retries, by
            // this point.
            var segments = pimaCode.Split('|');

            if (segments.Length != 2)
                throw new InvalidOperationException("No role or location");

            var result = codesDocument.DescendantNodes()
                            .OfType<XElement>()
                            .Where(recipientType => (string) recipientType.Attribute("name") == codeType.ToString())
                            .DescendantNodes()
                            .OfType<XElement>()
                            .Where(recipient => recipient.Name.LocalName == "recipient" && (string) recipient.Attribute("role") == segments[0] && (string) recipient.Attribute("location") == segments[1])
                            .Select(recipient => recipient.Attribute("code").Value);

            // A matching recipient that lacks a code attribute throws NullReferenceException.
            var r = string.Empty;

            if (result.Count() > 0)
                r = result.First();

            return r;
        }
    }
}
