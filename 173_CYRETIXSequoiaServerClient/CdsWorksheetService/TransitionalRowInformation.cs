/*
 * Carries one worksheet row and its transitional row, together with the worksheet reference and
 * item number they are recorded under.
 */
namespace CYRETIX.Sequoia.Server.Client.CdsWorksheetService
{
    using CYRETIX.Sequoia.Common.Domain.Entities.CdsWorksheet;

    public class TransitionalRowInformation
    {
        public string WorksheetReference { get; set; }

        public int ItemNumber { get; set; }

        public ICdsWorksheetRow WorksheetRow { get; set; }

        public ITransitionalRow TransitionalRow { get; set; }
    }
}
