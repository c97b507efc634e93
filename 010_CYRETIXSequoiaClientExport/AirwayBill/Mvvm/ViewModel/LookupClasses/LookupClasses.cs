// Written for the build: the lookup contracts of the air waybill view model (ViewModelCommands' lookup delegates) and of
// AirwayBillLookupController, which fills them: what a lookup is asked (ILookupInfo, implemented by LookupInfo) and what it
// answers (ILookupResult: the value found and whether the model takes it), with the shapes of the values found.
namespace CYRETIX.Sequoia.Client.Export.AirwayBill.Mvvm.ViewModel.LookupClasses
{
    public interface ILookupInfo<T>
    {
        object DataSource { get; set; }
        T OriginalValue { get; set; }
    }

    public interface ILookupResult<T>
    {
        T Result { get; set; }
        bool UpdateSource { get; set; }
    }

    public interface ICodeAndDescription
    {
        string Code { get; set; }
        string Description { get; set; }
    }

    public interface IOtherChargeDescriptionLookup
    {
        string Code { get; set; }
        string Description { get; set; }
        string DueMaster { get; set; }
        string DueHouse { get; set; }
    }

    public interface IFwbAddress
    {
        string Name { get; set; }
        string Street { get; set; }
        string Place { get; set; }
        string State { get; set; }
        string PostCode { get; set; }
        string Country { get; set; }
        string Contact { get; set; }
        string Telephone { get; set; }
        string TraderIdentifier { get; set; }
    }

    public interface IAccountData
    {
        string FormattedAddress { get; set; }
        IFwbAddress Address { get; set; }
    }
}
