namespace CYRETIX.Sequoia.Client.Service.Contracts.Lookup.Enum
{
    /// <summary>
    /// Written for the build from its callers (IcsHousePopulator): the ICS type-of-identification codes of a passive border
    /// means of transport that the builder sets from a shipment's voyage (the vehicle) and trailer number. The values are
    /// the ones the ICS client's IcsPassiveBorderTransportMeansSanitiser (141) keeps them under: 30 vehicle, 31 trailer.
    /// Kept in this part: a namespace ...Lookup.Enum in 120 would hide System.Enum from 120's own Lookup files.
    /// </summary>
    public enum IcsDeclarationLookupCodesEnum
    {
        VoyageNumber = 30,
        TrailerNumber = 31
    }
}
