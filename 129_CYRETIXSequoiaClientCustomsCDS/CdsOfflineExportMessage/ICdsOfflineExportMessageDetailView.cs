namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsOfflineExportMessage
{
    using Common.Domain.Entities.Cds;
    
    /// <summary>
    /// Provides the contract implemented by the cds message detail view.
    /// </summary>
    public interface ICdsOfflineExportMessageDetailView
    {
        void SetDataSource(ICdsOfflineExportMessage dataSource);
    }
}
