/*
 * Internal contract that pairs a settable location code with its qualifier.
 */
namespace CYRETIX.Sequoia.EdiMessages.Edifact
{
    internal interface IEdiPlaceIdentity
    {
        string Location { get; set; }

        string LocationQualifier { get; set; }
    }
}
