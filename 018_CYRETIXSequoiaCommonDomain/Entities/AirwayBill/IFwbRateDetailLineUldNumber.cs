/*
 * Declares a ULD number split into type, serial number and owner code strings.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill
{
    public interface IFwbRateDetailLineUldNumber : ISequoiaEntity, IUniqueIdentifier
    {
        string UldType { get; set; }
        string UldSerialNumber { get; set; }
        string UldOwnerCode { get; set; }
    }
}
