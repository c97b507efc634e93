namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    //** AMEND THIS FILE AS LITTLE AS POSSIBLE! **

    // Defines the contract for a data file for a CDS Additional Information

    public interface ICdsAdditionalInformationData
    {
        string Code { get; set; }
        string Description { get; set; }
        int Order { get; set; }
    }
}
