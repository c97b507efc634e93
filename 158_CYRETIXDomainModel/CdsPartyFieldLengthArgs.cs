/*
 * Carries optional name and street limits; null or zero means the default of 70.
 */
namespace CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions
{
    public class CdsPartyFieldLengthArgs
    {
        public int? NameLength { get; set; }
        public int? StreetLength { get; set; }
    }
}
