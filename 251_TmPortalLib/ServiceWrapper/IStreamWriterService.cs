/*
 * Puts file writing behind a settable FileName and a WriteMessage method taking text.
 */
namespace CYRETIX.Sequoia.Toolbox.MessageReprocessAddin.ServiceWrapper
{
    public interface IStreamWriterService
    {
        string FileName { get; set; }
        void WriteMessage(string message);
    }
}
