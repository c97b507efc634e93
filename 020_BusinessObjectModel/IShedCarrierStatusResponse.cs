/*
 * A shed carrier status response that renders itself as report text.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel
{
    public interface IShedCarrierStatusResponse
    {
        string ReportText();
    }
}
