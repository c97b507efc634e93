/*
 * Declares six numbered code and information string pairs.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill
{
    public interface IFwbAccountingInformation : ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// Code and Information with the same number form one pair, so keep them in step, since
        /// nothing here links them.
        /// </summary>
        string Code1 { get; set; }
        string Information1 { get; set; }
        string Code2 { get; set; }
        string Information2 { get; set; }
        string Code3 { get; set; }
        string Information3 { get; set; }
        string Code4 { get; set; }
        string Information4 { get; set; }
        string Code5 { get; set; }
        string Information5 { get; set; }
        string Code6 { get; set; }
        string Information6 { get; set; }

    }
}
