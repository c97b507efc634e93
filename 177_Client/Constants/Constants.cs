// Written for the build: the client core's constants that its grids and lookup dialog name under
// CYRETIX.Sequoia.Client.Infrastructure.Constants: the colour of the captions on grid toolbars, and the error codes the
// entity lookup dialog shows when it cannot be set up or fetch its rows (in the style of the client modules' ErrorCodes).
using System.Drawing;

namespace CYRETIX.Sequoia.Client.Infrastructure.Constants
{
    public static class GridConstants
    {
        public static readonly Color DefaultGridLabelColor = Color.FromArgb(21, 66, 139);
    }

    public static class ErrorCodes
    {
        public static string SequoiaEntityLookupContentPresenterSetupError = "9100000";

        public static string SequoiaEntityLookupContentPresenterFetchFailed = "9100001";
    }
}
