namespace CYRETIX.Sequoia.Common.Domain.Entities.Ics
{
    using Enumeration;
    using Events;
    using Platform.Services.Messaging.Tasks;

    public interface IIcsPackage : ISequoiaEntity
    {
        string ShippingMarks { get; set; }

        int? NumberOfPackages { get; set; }

        string TypeOfPackages { get; set; }
    }
}
