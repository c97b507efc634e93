/*
 * Declares a warehousing response made of two parallel address blocks, one for premises and one
 * for Spoff. Each block has a code, a name, up to four street lines, a city, a post code and a
 * country code. Every field is a plain string, so code that fills or reads one block can be
 * mirrored for the other.
 */
namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    public interface IGbDeclarationWarehousingResponseData 
    {
        System.Guid WarehousingResponseId { get; set; }
        string PremisesCode { get; set; }
        string PremisesName { get; set; }
        string PremisesStreet { get; set; }
        string PremisesStreet2 { get; set; }
        string PremisesStreet3 { get; set; }
        string PremisesStreet4 { get; set; }
        string PremisesCity { get; set; }
        string PremisesPostCode { get; set; }
        string PremisesCountryCode { get; set; }
        string SpoffName { get; set; }
        string SpoffCode { get; set; }
        string SpoffStreet { get; set; }
        string SpoffStreet2 { get; set; }
        string SpoffStreet3 { get; set; }
        string SpoffStreet4 { get; set; }
        string SpoffCity { get; set; }
        string SpoffPostCode { get; set; }
        string SpoffCountryCode { get; set; }
    }
}
