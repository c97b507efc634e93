/*
 * Contracts for building a toolbar for a UI context URI. The Xtra variant also receives the
 * DevExpress Bar to fill.
 */
namespace CYRETIX.Sequoia.Client.Infrastructure
{
    public interface IToolbarBuilder
    {
        void BuildToolbar(string uiContextUri);
    }

    public interface IXtraToolbarBuilder : IToolbarBuilder
    {
        void SetXtraBar(DevExpress.XtraBars.Bar menuBar);
    }
}
