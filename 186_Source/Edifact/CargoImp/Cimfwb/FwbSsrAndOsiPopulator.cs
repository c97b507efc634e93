/*
 * Appends up to three free-text lines to a service information segment, in order, skipping each
 * one that is null or empty.
 */
namespace CYRETIX.Sequoia.EdiMessages.Populators.Edifact.CargoImp.Cimfwb
{
    using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
    using CYRETIX.Sequoia.EdiMessages.CargoImp.Fwb;

    public class FwbSsrAndOsiPopulator
    {
        internal void PopulateMessage(ServiceInformationSegment segment, IFwbFreeText fwbFreeText)
        {
            // Because empty lines are skipped, a set FreeText2 after an empty FreeText1 becomes
            // the segment's first entry.
            if (!string.IsNullOrEmpty(fwbFreeText.FreeText1))
            {
                segment.Add(fwbFreeText.FreeText1);
            }

            if (!string.IsNullOrEmpty(fwbFreeText.FreeText2))
            {
                segment.Add(fwbFreeText.FreeText2);
            }

            if (!string.IsNullOrEmpty(fwbFreeText.FreeText3))
            {
                segment.Add(fwbFreeText.FreeText3);
            }
        }
    }
}
