/*
 * Declares the summary view, which binds to the same view object type that the main page uses.
 */
using CYRETIX.Sequoia.Client.Customs.CDS.Crm.ClientRelationships.MainPageEditor;

namespace CYRETIX.Sequoia.Client.Customs.CDS.Crm.ClientRelationships.SummaryEditor
{
    public interface IClientRelationshipSummaryView
    {
        void SetBindingSource(ClientRelationshipMainPageViewObject viewObject);
    }
}
