namespace CYRETIX.Sequoia.Client.Interface.Errors
{
    /// <summary>
    /// Should be expanded to hold more information (such as the entity type, property name, etc.)  As of the merge with 5.7.6,
    /// this is static only.
    /// </summary>
    public class AdditionalInformation
    {
        public string AdditionalInformationToDisplay
        {
            get;
        }


        public AdditionalInformation(string additionalInformationToDisplay)
        {
            AdditionalInformationToDisplay = additionalInformationToDisplay;
        }
    }
}
