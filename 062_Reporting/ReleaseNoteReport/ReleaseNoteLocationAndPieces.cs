/*
 * One row of a release note's location table: a location name, a piece count and a warehouse
 * location reference, all set once in the constructor. ReleaseNote creates these rows when it
 * merges releases by location.
 */
#region


#endregion

namespace CYRETIX.Sequoia.Reporting.Reports.ReleaseNoteReport
{
    public class ReleaseNoteLocationAndPieces
    {
        public string Location { get; private set; }
        public int Pieces { get; private set; }
        public string WarehouseLocationReference { get; private set; } 

        public ReleaseNoteLocationAndPieces(string location, int pieces, string warehouseLocationReference)
        {
            Location = location;
            Pieces = pieces;
            WarehouseLocationReference = warehouseLocationReference;
        }
    }
}
