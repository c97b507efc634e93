/*
 * Immutable pair of code and location, both set once through the constructor.
 */
namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    public class BadgeDetail
    {
        public string Code { get; }
        public string Location { get; }

        public BadgeDetail(string code, string location)
        {
            Code = code;
            Location = location;
        }
    }
}
