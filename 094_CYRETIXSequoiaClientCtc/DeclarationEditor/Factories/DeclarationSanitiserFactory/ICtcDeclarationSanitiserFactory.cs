namespace CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.Factories.DeclarationSanitiserFactory
{
    using System.Collections.Generic;

    /// <summary>
    /// Defines a Ctc declaration sanitiser factory that creates instances of ICtcDeclarationSanitiser
    /// based on a predefined priority.
    /// <para />
    /// A sanitiser is used to re-order or modify the state of aCtc declaration view object according to predefined rules.
    /// <para />
    /// For example <br />
    /// <list type="bullet">
    ///     <item>Clears placeOfLoading if movementType is 'Declaration' </item>
    ///     <item>Adds a null up transport if null</item>
    /// </list>
    /// </summary>
    public interface ICtcDeclarationSanitiserFactory
    {
        /// <summary>
        /// Gets the declaration sanitisers. They are defined according to order 
        /// they are placed in the array, with the first one being executed first
        /// to make sure that the ViewObject is sanitising correctly.
        /// </summary>
        IList<ICtcDeclarationSanitiser> GetDeclarationSanitisers();
    }
}
