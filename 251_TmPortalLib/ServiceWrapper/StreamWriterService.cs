/*
 * Writes one string to the file named by FileName and replaces any content already there.
 */
using System.IO;

namespace CYRETIX.Sequoia.Toolbox.MessageReprocessAddin.ServiceWrapper
{
    public class StreamWriterService : IStreamWriterService
    {
        public string FileName { get; set; }

        public void WriteMessage(string message)
        {
            using (var writer = new StreamWriter(FileName))
            {
                writer.Write(message);
            }
        }
    }
}
