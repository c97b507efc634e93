/*
 * Holds two ICS message names as plain codes, one for errors and one for rejections.
 */
namespace CYRETIX.Sequoia.Common.Domain.Constants
{
    public class IcsMessageNames
    {
        public const string IcsErrorMessage = "IE3N99";
        public const string IcsRejectionMessage = "IE3N01";
    }
}
