/*
 * Defines registration of populator types under a string name, and retrieval of the populators as
 * an IList.
 */
namespace CYRETIX.Sequoia.Client.Ctc.ArrivalEditor.ViewObjectPopulators
{
    using System.Collections.Generic;

    public interface IArrivalViewObjectPopulatorFactory
    {
        void RegisterPopulator<TPopulator>(string name) where TPopulator: IArrivalViewObjectPopulator;

        IList<IArrivalViewObjectPopulator> GetViewObjectPopulators();
    }
}
