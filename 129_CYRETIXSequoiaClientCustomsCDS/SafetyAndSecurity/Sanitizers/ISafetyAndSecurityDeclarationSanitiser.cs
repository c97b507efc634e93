using CYRETIX.Sequoia.Client.Customs.CDS.SafetyAndSecurity.ViewObjects;

namespace CYRETIX.Sequoia.Client.Customs.CDS.SafetyAndSecurity.Sanitizers
{
    /// <summary>
    /// Used to perform tasks on a declaration prior to it being
    /// Saved.
    /// </summary>
    public interface ISafetyAndSecurityDeclarationSanitiser
    {
        /// <summary>
        /// The priority in which the Sanitise() method is executed.
        /// </summary>
        int Priority { get; }

        /// <summary>
        /// Performs the sanitisation task on the specified declaration.
        /// </summary>
        void Sanitise(SafetyAndSecurityDeclarationViewObject viewObjectToSanitise);

        /// <summary>
        /// Indicates whether or not the sanitiser should be executed
        /// when the declaration is validated.
        /// </summary>
        bool ExecuteSanitiserWhenValidating { get; }
    }
}
