namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsMessage
{
    using CYRETIX.Sequoia.Common.Domain.Entities.Cds;

    /// <summary>
    /// Provides the contract implemented by the cds message detail view.
    /// </summary>
    public interface ICdsMessageDetailView
    {
        void SetDataSource(ICdsMessage dataSource);
    }
}
