/*
 * Fills TOD segments for CUSDEC 96B messages. The first method adds one special-mention segment
 * per mention on a declaration item. Each of these gets coded flags, a country code and optional
 * free text. The second method fills an existing unloading-remarks segment from NCTS unloading
 * data. It turns booleans into "1"/"0", converts the unloading date, and splits the remark text
 * into free-text entries.
 */
using System;
using CYRETIX.Common;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory96B.Cusdec;
using CYRETIX.Sequoia.BusinessObjectModel;
using FensaFen.Common.EntityModel;

namespace CYRETIX.Sequoia.EdiMessages.Populators.Edifact.Directory96B.Cusdec.Segments
{
    internal static class TodSegmentPopulator
    {
        internal static void PopulateSpecialMentions(Cusdec96BCstSegment itemSegment, NctsDeclarationItem item)
        {
            // An empty SpecialMentions collection adds no segments.
            foreach (var specialMention in item.SpecialMentions)
            {
                var todSegment = itemSegment.AddSpecialMention();
                // A null IsExportFromEc becomes false, so it is written as "0".
                todSegment.TermsOfDelivery = specialMention.IsExportFromEc.GetValueOrDefault() ? "1" : "0";
                todSegment.TermsQualifier = specialMention.Country.EuCode;
                todSegment.CodedTermsOfDelivery = "2";

                todSegment.Remarks.SubjectQualifier = "ACB";
                // The "ACB" subject qualifier is set even when no free text follows.
                if (!String.IsNullOrEmpty(specialMention.AdditionalInformation))
                {
                    todSegment.Remarks.AddFreeText(specialMention.AdditionalInformation);
                }

                todSegment.Remarks.TextIdentification = specialMention.SpecialMentionCode;
                todSegment.Remarks.Language = "EN";
            }
        }

        /// <summary>
        /// Unlike the first method, this one fills the segment it is given rather than adding a new
        /// one.
        /// </summary>
        internal static void PopulateUnloadingRemarks(Cusdec96BTodSegment termsOfDelivery, NctsUnloadingRemarksHeader unloadingRemarks)
        {
            termsOfDelivery.Qualifier = "5";

            termsOfDelivery.TransportChargesMethod = unloadingRemarks.Conform ? "1" : "0";
            termsOfDelivery.CodedTermsOfDelivery = unloadingRemarks.UnloadingCompletion ? "1" : "0";

            termsOfDelivery.TermsOfDelivery = EdiMessageDateTimeConverter.DateTimeToEdi(unloadingRemarks.UnloadingDate, DateTimeFormat.Date);

            termsOfDelivery.Remarks.SubjectQualifier = "CLR";
            // A null StateOfSeals is written as "0".
            termsOfDelivery.Remarks.TextIdentification = unloadingRemarks.StateOfSeals.GetValueOrDefault() ? "1" : "0";

            if (!String.IsNullOrEmpty(unloadingRemarks.UnloadingRemarks))
            {
                // "\r\n" is replaced before the single "\r" and "\n", so a Windows line break
                // becomes one "." rather than two. For example, "a\r\nb" becomes "a.b". Tabs
                // become spaces.
                var formattedText = unloadingRemarks.UnloadingRemarks.Replace("\r\n", ".").Replace("\r", ".").Replace("\n", ".").Replace("\t", " ");
                // The cleaned text is split with a limit of 70, and each piece is added below as a
                // separate free-text entry.
                var text = CYRETIX.Common.Utilities.SplitMessageText(formattedText, 70);

                foreach (var t in text)
                {
                    termsOfDelivery.Remarks.AddFreeText(t);
                }
            }
        }
    }
}
