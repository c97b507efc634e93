/*
 * Single call that takes an arrival template and an isSaveAs flag and returns a bool outcome.
 */
namespace CYRETIX.Sequoia.Client.Ctc.TemplateManagers
{
    using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Arrival;

    public interface ISaveCtcArrivalTemplateManager
    {
        bool ValidateAndSaveTemplate(ICtcArrivalTemplate ctcArrivalTemplate, bool isSaveAs);
    }
}
