/*
 * Wraps a save-file dialog as an interface: it shows the dialog and returns its result, and it
 * exposes the file name, initial directory and extension.
 */
using System.Windows.Forms;

namespace CYRETIX.Sequoia.Client.Ctc.CtGuaranteeReport
{
    public interface ISaveFileDialogWrapper
    {
        DialogResult ShowDialog();
        string FileName { get; set; }
        string InitialDirectory { get; set; }
        string FileExtension { get; set; }
    }
}
