/*
 * Declares a login request carrying only a password, answered with a single flag; the Route names
 * no verb, so any verb is accepted.
 */
using ServiceStack;

namespace CYRETIX.Archiving.ServiceModel.DataContract
{
    [Route("/loginRequest")]
    public class LoginRequest : IReturn<LoginResponse>
    {
        public string Password { get; set; }
    }

    public class LoginResponse
    {
        public bool IsLoggedIn { get; set; }
    }
}
