/*
 * String keys for the itinerary country editor: its type name, identity and registration key.
 */
namespace CYRETIX.Sequoia.Client.Customs.UK.ItineraryControl
{
  public static class ItineraryControlConstants
  {
    public const string EditorTypeName = "ItineraryCountryTextboxRepository";

    public const string Identity = "ItineraryCountryIdentity";
    
    public const string Register = "Register";
  }
}
