namespace CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.Factories.DeclarationSanitiserFactory
{
    using CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.ViewObjects;

    /// <summary>
    /// Defines a sanitiser that can be ran over a Ctc declaration view object. The sanitiser is used to 
    /// ready a declaration view object for validation, i.e it re-adjusts properties that the user enters
    /// to make valdation easier.  Its purpose is so that view objects that are ready for validation
    /// live in one location rather than being scattered around the codebase in validation all over
    /// the place.
    /// </summary>
    public interface ICtcDeclarationSanitiser
    {
        /// <summary>
        /// Gets the priority of the sanitiser.
        /// </summary>
        int Priority { get; }

        /// <summary>
        /// Sanitises the supplied view object.
        /// </summary>
        void Sanitise(CtcDeclarationViewObject viewObjectToSanitise);

        /// <summary>
        /// Gets a value indciating whether this santiser should be executed
        /// when the ctc declaration view object is being validated.
        /// </summary>
        bool ExecuteSanitiserWhenValidating { get; }
    }
}
