/*
 * Turns each Tod segment of a Cusdec 96B declaration item into a special mention on an NCTS
 * declaration item, copying the text identification code and the first free-text line. For the
 * codes DG0 and DG1, a non-empty terms-of-delivery value sets the export-from-EC flag. Without
 * one, the terms qualifier is looked up as a Country through the item's persistence manager, first
 * as an EU code and then as an ISO code.
 */
using RdbLibrary = CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
namespace CYRETIX.Sequoia.EdiMessages.Translators.MessageFacades.Directory96B.Cusdec
{
    using System.Collections.Generic;
    using System.Linq;

    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.EdiMessages.Edifact.Directory96B.Cusdec;

    using FensaFen.Persistence;

    /// <summary>
    /// Translates the declaration item Tod segments
    /// </summary>
    internal static class TodSegmentTranslator
    {
        internal static void TranslateTodSegments(NctsDeclarationItem nctsDeclarationItem, IEnumerable<Cusdec96BTodSegment> todSegments)
        {
            foreach (var todSegment in todSegments)
            {
                // A mention is added for every segment, even when none of the fields below end up
                // set.
                SpecialMention specialMention = nctsDeclarationItem.AddSpecialMention();

                if (todSegment.Remarks.TextIdentification == "DG0" || todSegment.Remarks.TextIdentification == "DG1")
                {
                    if (!string.IsNullOrEmpty(todSegment.TermsOfDelivery))
                    {
                        // Only "1" counts as export from the EC, so any other non-empty value sets
                        // the flag to false.
                        specialMention.IsExportFromEc = todSegment.TermsOfDelivery == "1";
                    }
                    else
                    {
                        // Load correct entity from database
                        specialMention.Country = GetCountry(nctsDeclarationItem.PersistenceManager, todSegment.TermsQualifier);
                    }
                }

                specialMention.SpecialMentionCode = todSegment.Remarks.TextIdentification;

                // Only the first free-text line is kept, and any later lines are ignored.
                if (todSegment.Remarks.FreeTextLines.Any())
                {
                    specialMention.AdditionalInformation = todSegment.Remarks.FreeTextLines[0];
                }
            }
        }

        private static Country GetCountry(PersistenceManager manager, string countryCode)
        {
            // Try first as eu code
            var countries = manager.GetEntities<Country>(RdbLibrary.CountryQueries.GetCountryByEuCode(countryCode));

            // A lookup counts only when exactly one row comes back, so zero or several matches
            // fall through to the ISO query. If that also fails, the exception leaves the mentions
            // already added for earlier segments in place.
            if (countries.Count != 1)
            {
                // try second as iso code
                countries = manager.GetEntities<Country>(RdbLibrary.CountryQueries.GetCountryByIsoCode(countryCode));

                if (countries.Count != 1)
                {
                    throw new System.InvalidOperationException(string.Format("Invalid country code {0}", countryCode));
                }
            }

            return countries[0];
        }
    }
}
