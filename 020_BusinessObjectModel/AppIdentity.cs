using System;
using System.Security.Principal;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    /// <summary>
    /// The identity of a user logged in through the <see cref="LoginManager"/>: the user's name and id.
    /// </summary>
    [Serializable]
    public class AppIdentity : IIdentity
    {
        public AppIdentity(string name, Guid userId)
        {
            Name = name;
            UserID = userId;
        }

        public string Name { get; private set; }

        public Guid UserID { get; private set; }

        public string AuthenticationType { get { return "Sequoia"; } }

        public bool IsAuthenticated { get { return true; } }
    }
}
