/*
 * Fills the carrier's execution segment from a signature detail's date, place and signatory.
 */
namespace CYRETIX.Sequoia.EdiMessages.Populators.Edifact.CargoImp.Cimfwb
{
    using System;
    using System.Linq;

    using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
    using CYRETIX.Sequoia.EdiMessages.CargoImp.Fwb;

    public class FwbIsuPopulator
    {
        internal void PopulateMessage(CarriersExecutionSegment segment, ISignatureDetail signatureDetail)
        {
            // Repeated spaces are dropped, so only the count of non-empty parts must be exactly
            // three.
            string[] dateParts = signatureDetail.Date.Split(new[] { " " }, StringSplitOptions.RemoveEmptyEntries);
            if (dateParts.Count() != 3)
            {
                throw new InvalidOperationException("Date format is invalid");
            }

            // Each part is cut by position: two characters of the first part, three of the second,
            // and characters three and four of the third, so a four-digit year keeps its last two
            // digits. A part that is too short throws ArgumentOutOfRangeException.
            segment.Day = dateParts[0].Substring(0, 2);
            segment.Month = dateParts[1].Substring(0, 3);
            segment.Year = dateParts[2].Substring(2, 2);
            segment.Place = signatureDetail.Place;
            segment.Signature = signatureDetail.SignedBy;
        }
    }
}
