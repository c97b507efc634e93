namespace CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.Factories.ViewObjectPopulators
{
    using System.Collections.Generic;

    /// <summary>
    /// Defines a factory that creates instances of IViewObjectPopulator.
    /// </summary>
    public interface IViewObjectPopulatorFactory
    {
        /// <summary>
        /// Registers a populator.
        /// </summary>
        void RegisterPopulator<TPopulator>(string name)
            where TPopulator : IViewObjectPopulator;

        /// <summary>
        /// Gets the view object populators.
        /// </summary>
        IList<IViewObjectPopulator> GetViewObjectPopulators();
    }
}
