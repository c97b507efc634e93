/*
 * Text clean-up helpers for translators: one removes characters outside a pattern's character
 * class, and one shortens text to a maximum length. Null or empty input comes back unchanged from
 * both.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using CYRETIX.Common;
using CYRETIX.Sequoia.Common.Domain.Entities.Worksheet;
using CYRETIX.Sequoia.Worksheet.Translators.Interface;

namespace CYRETIX.Sequoia.Worksheet.Translators.Translator
{
   public class WorksheetTranslatorBase
   {
      protected string StripOutCharactersNotMatchingRegularExpression(string valueToParse, string regex)
      {
		 if (string.IsNullOrEmpty(valueToParse))
			 return valueToParse;

       
	     // For a pattern shaped like "^[...]{m,n}$", this yields "[...]", and inserting '^' turns
	     // it into the negated class "[^...]". Replace then deletes each character not in the
	     // class, and the anchors and quantifier play no part.
	     string innerRegex = regex.Substring(regex.IndexOf('['), regex.IndexOf(']'));

		 if (regex[1] != '^')
		 {
			var innerRegexList = innerRegex.ToList();
		    innerRegexList.Insert(1, '^');
			innerRegex = new string(innerRegexList.ToArray());
		 }
        return Regex.Replace(valueToParse, innerRegex, string.Empty);
      }
	  protected string TruncateString(string valueToParse, int maxCharacters)
	  {
		 if (string.IsNullOrEmpty(valueToParse) || valueToParse.Length <= maxCharacters )
			 return valueToParse;
		return valueToParse.Substring(0, maxCharacters);
	  }
   }
}
