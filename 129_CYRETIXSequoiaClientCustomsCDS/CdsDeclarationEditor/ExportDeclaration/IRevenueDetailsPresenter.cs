/*
 * Message detail presenter contract that adds ResetMessage, which takes the CDS message to reset.
 */
namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ExportDeclaration
{
    using CdsMessage;
    using Common.Domain.Entities.Cds;

    public interface IRevenueDetailsPresenter : ICdsMessageDetailPresenter
    {
        void ResetMessage(ICdsMessage messageToReset);
    }
}
