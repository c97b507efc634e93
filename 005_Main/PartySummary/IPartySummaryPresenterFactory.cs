/*
 * Builds a CRM summary presenter over an untyped binding source, optionally read-only.
 */
namespace CYRETIX.Sequoia.Client.Interface.PartySummary
{
    public interface IPartySummaryPresenterFactory
    {
        IPartySummaryPresenter CreateCrmPartyPresenter(object bindingSource, bool readOnly);
    }
}
