/*
 * Seven uppercase GUID strings, one for each community transit status member: C, F, T1, T2, TD, TF
 * and X. Each is matched on its own value.
 */
namespace CYRETIX.Sequoia.Common.Domain.Constants
{
    public static class CommunityTransitStatus
    {
        public const string C = "875F02DD-9578-4695-88F6-9E3F00982A3D";

        public const string F = "2BCB7D00-5FCE-4B4C-8E28-9E3F009859FC";

        public const string T1 = "30E2FA51-2D05-4F80-98E7-9E3F00987977";

        public const string T2 = "9E29D743-0270-45C9-BBBE-9E3F00988A90";

        public const string TD = "A0C8A13A-BC67-4B3C-9826-9E3F00989A9D";

        public const string TF = "1DD46C34-05A8-41C8-AB80-9E3F0098ACA4";

        public const string X = "34CE8FA1-6DB2-4787-BF92-9E3F0098BB58";
    }
}
