/*
 * Holds the text of a single NCTS arrival error, set once at construction.
 */
namespace CYRETIX.Sequoia.Client.Ncts.ArrivalErrors
{
    public class NctsArrivalError
    {
        public string ErrorText { get; private set; }

        public NctsArrivalError(string errorText)
        {
            ErrorText = errorText;
        }
    }
}
