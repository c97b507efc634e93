/*
 * Contract that holds a CDS message set through SetMessage and exposed as Message, supplies a
 * detail view, and has a TearDown.
 */
namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsMessage
{
    using CYRETIX.Sequoia.Common.Domain.Entities.Cds;

    public interface ICdsMessageInformationProvider
    {
        ICdsMessage Message { get; }

        void SetMessage(ICdsMessage message);

        ICdsMessageDetailView GetMessageDetailView();

        void TearDown();
    }
}
