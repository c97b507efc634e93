/*
 * Holds message name codes 029 and 043 as string constants.
 */
namespace CYRETIX.Sequoia.Mpe.Ncts.Constants
{
    public class MessageNameConstants
    {
        public const string Ctc029 = "029";
        public const string Ctc043 = "043";
    }
}
