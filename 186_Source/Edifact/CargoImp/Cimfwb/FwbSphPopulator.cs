/*
 * Adds up to nine special handling codes from an ISpecialHandling record to an SPH segment. The
 * codes are added in order from code 1 to code 9, and empty or null codes are skipped, so later
 * codes close any gap. The specialHandling argument is read without a null check, so the caller
 * must pass an instance.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.EdiMessages.CargoImp.Fwb;

namespace CYRETIX.Sequoia.EdiMessages.Populators.Edifact.CargoImp.Cimfwb
{
    /// <summary>
    /// Special Handling Details
    /// </summary>
    public class FwbSphPopulator
    {
        /// <summary>
        /// Populates all the data for the message.
        /// </summary>
        /// <param name="segment">The Edifact SPH segment.</param>
        /// <param name="specialHandling">The Special Handling information to populate SPH segment.</param>
        internal void PopulateMessage(SpecialHandlingDetailsSegment segment, ISpecialHandling specialHandling)
        {
            // Each code is checked on its own; an empty code 1 does not stop codes 2 to 9 from
            // being added.
            if (!string.IsNullOrEmpty(specialHandling.SpecialHandlingCode1))
            {
                segment.AddSpecialHandlingCode(specialHandling.SpecialHandlingCode1);
            }
            if (!string.IsNullOrEmpty(specialHandling.SpecialHandlingCode2))
            {
                segment.AddSpecialHandlingCode(specialHandling.SpecialHandlingCode2);
            }
            if (!string.IsNullOrEmpty(specialHandling.SpecialHandlingCode3))
            {
                segment.AddSpecialHandlingCode(specialHandling.SpecialHandlingCode3);
            }
            if (!string.IsNullOrEmpty(specialHandling.SpecialHandlingCode4))
            {
                segment.AddSpecialHandlingCode(specialHandling.SpecialHandlingCode4);
            }
            if (!string.IsNullOrEmpty(specialHandling.SpecialHandlingCode5))
            {
                // For example, with codes 1, 2 and 5 set, code 5 is the third code added to the
                // segment.
                segment.AddSpecialHandlingCode(specialHandling.SpecialHandlingCode5);
            }
            if (!string.IsNullOrEmpty(specialHandling.SpecialHandlingCode6))
            {
                segment.AddSpecialHandlingCode(specialHandling.SpecialHandlingCode6);
            }
            if (!string.IsNullOrEmpty(specialHandling.SpecialHandlingCode7))
            {
                segment.AddSpecialHandlingCode(specialHandling.SpecialHandlingCode7);
            }
            if (!string.IsNullOrEmpty(specialHandling.SpecialHandlingCode8))
            {
                segment.AddSpecialHandlingCode(specialHandling.SpecialHandlingCode8);
            }
            // Codes are added as given, without trimming or removing duplicates, so a code
            // repeated in two slots appears twice.
            if (!string.IsNullOrEmpty(specialHandling.SpecialHandlingCode9))
            {
                segment.AddSpecialHandlingCode(specialHandling.SpecialHandlingCode9);
            }
        }
    }
}
