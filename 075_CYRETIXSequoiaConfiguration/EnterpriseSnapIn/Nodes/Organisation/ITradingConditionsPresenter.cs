using CYRETIX.Sequoia.Configuration.PanelHost;

namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Organisation
{
    /// <summary>
    /// Presenter of a TradingConditionsView (collection note, delivery note trading conditions).
    /// </summary>
    public interface ITradingConditionsPresenter : IMmcHostedPresenter
    {
    }
}
