using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Erts.ReleaseNote;
using FensaFen.Persistence;
using Xunit;

namespace Backend.Tests.ClientErts
{
    public class ReleaseNoteDataRowTests
    {
        // A delivered release note that released 4 of the 10 pieces received at a location shows, for that location,
        // 10 received and 4 delivered (the pieces the note released), not the 10 received as delivered
        [Fact]
        public void ADeliveredReleaseNoteShowsThePiecesItReleasedAsDelivered()
        {
            var manager = new PersistenceManager();
            var location = BusinessObjectFunctions.Create<ErtsWarehouseLocation>(manager);
            var receipt = BusinessObjectFunctions.Create<ErtsInventoryReceipt>(manager);
            receipt.ErtsWarehouseLocation = location;
            receipt.PiecesReceived = 10;
            var releaseNote = BusinessObjectFunctions.Create<ErtsReleaseNote>(manager);
            var release = BusinessObjectFunctions.Create<ErtsInventoryRelease>(manager);
            release.ErtsInventoryReceipt = receipt;
            release.ErtsReleaseNote = releaseNote;
            release.PiecesDelivered = 4;
            releaseNote.ErtsDelivery = BusinessObjectFunctions.Create<ErtsDelivery>(manager);

            var row = Assert.Single(ReleaseNoteDataRow.GetListOfReleaseNoteForExistingRecord(releaseNote));

            Assert.Equal(10, row.Received);
            Assert.Equal(4, row.ToRelease);
            Assert.Equal(4, row.Delivered);
        }
    }
}
