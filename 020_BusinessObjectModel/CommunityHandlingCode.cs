/*
 * Carries a code and its description as two settable strings.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel
{
    public class CommunityHandlingCode
    {
        public string Code { get; set; }

        public string Description { get; set; }
    }
}
