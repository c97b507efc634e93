/*
 * One location row of a release note: a location, the pieces taken from it, and its warehouse
 * location reference, all set only by the constructor.
 */
namespace CYRETIX.Sequoia.Reporting.Reports.XmlReleaseNoteReport
{
    public class XmlReleaseNoteLocationAndPieces
    {
        public string Location { get; private set; }

        public int Pieces { get; private set; }

        public string WarehouseLocationReference { get; private set; }

        public XmlReleaseNoteLocationAndPieces(string location, int pieces, string warehouseLocationReference)
        {
            this.Location = location;
            this.Pieces = pieces;
            this.WarehouseLocationReference = warehouseLocationReference;
        }
    }
}
