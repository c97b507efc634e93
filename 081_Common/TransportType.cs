// Written for the build: the kind of means of transport that a CDS declaration's TransportTypeOnArrival/AtBorder holds
// (057's agent inventory builder names it; the other builders write the same codes as numbers: 10 ship, 30 road vehicle).
namespace CYRETIX.Sequoia.Common
{
    public enum TransportType
    {
        /// <summary>An aircraft, identified by its IATA flight number.</summary>
        Aircraft = 40
    }
}
