/*
 * Folds the free-text parts of an FTX segment into the error message of a SAD acceptance response,
 * appending them to any message that is already there.
 */
using System.Text;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.CukFsa;

namespace CYRETIX.Sequoia.EdiMessages.Translators.MessageFacades.Directory912.Cukfsa
{
    internal static class CukFsaFtxSegmentTranslator
    {
        internal static void TranslateErrorText(CukFsaFtxFreeTextSegment segment, SadAcceptanceResponse acceptanceResponse)
        {
            // Without a first free text the whole segment is skipped, even if later parts hold
            // text, and the existing message stays as it was.
            if (string.IsNullOrEmpty(segment.FreeText1))
            {
                return;
            }

            var errorText = new StringBuilder();
            // An existing message is kept in front, so repeated FTX segments accumulate; for
            // example, message "E1" with FreeText1 "bad" and FreeText3 "x" becomes "E1 bad x".
            if (string.IsNullOrEmpty(acceptanceResponse.ErrorMessage))
            {
                errorText.Append(segment.FreeText1);
            }
            else
            {
                errorText.Append(acceptanceResponse.ErrorMessage);
                errorText.AppendFormat(" {0}", segment.FreeText1);
            }
            // Each later part is added with one leading space only when it is non-empty, so
            // skipped parts leave no double spaces.
            if (!string.IsNullOrEmpty(segment.FreeText2))
            {
                errorText.AppendFormat(" {0}", segment.FreeText2);
            }
            if (!string.IsNullOrEmpty(segment.FreeText3))
            {
                errorText.AppendFormat(" {0}", segment.FreeText3);
            }
            if (!string.IsNullOrEmpty(segment.FreeText4))
            {
                errorText.AppendFormat(" {0}", segment.FreeText4);
            }
            if (!string.IsNullOrEmpty(segment.FreeText5))
            {
                errorText.AppendFormat(" {0}", segment.FreeText5);
            }

            acceptanceResponse.ErrorMessage = errorText.ToString();
        }
    }
}
