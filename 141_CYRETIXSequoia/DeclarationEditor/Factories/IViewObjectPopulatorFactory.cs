/*
 * Declares a factory where populator types are registered under a name and later read back as a
 * list of populators.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Client.Ics.DeclarationEditor.Factories.ViewObjectPopulators;

namespace CYRETIX.Sequoia.Client.Ics.DeclarationEditor.Factories
{
    public interface IViewObjectPopulatorFactory
    {
        void RegisterPopulator<TPopulator>(string name) where TPopulator : IViewObjectPopulator;

        IList<IViewObjectPopulator> GetViewObjectPopulators();
    }
}
