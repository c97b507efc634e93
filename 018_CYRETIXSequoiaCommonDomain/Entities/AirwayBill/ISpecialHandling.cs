/*
 * Declares nine fixed special handling code slots, numbered 1 to 9.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill
{
    public interface ISpecialHandling : ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// Slots are separate properties rather than a list, so holding a tenth code means adding a
        /// property.
        /// </summary>
        string SpecialHandlingCode1 { get; set; }
        string SpecialHandlingCode2 { get; set; }
        string SpecialHandlingCode3 { get; set; }
        string SpecialHandlingCode4 { get; set; }
        string SpecialHandlingCode5 { get; set; }
        string SpecialHandlingCode6 { get; set; }
        string SpecialHandlingCode7 { get; set; }
        string SpecialHandlingCode8 { get; set; }
        string SpecialHandlingCode9 { get; set; }
    }
}
