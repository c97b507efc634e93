/*
 * Wraps a WinForms SaveFileDialog behind ISaveFileDialogWrapper, so callers can show the dialog
 * and read or set its file name, starting folder and filter through an interface. Every member
 * forwards straight to the one dialog created in the constructor.
 */
using System.Windows.Forms;

namespace CYRETIX.Sequoia.Client.Ctc.CtGuaranteeReport
{
    public class SaveFileDialogWrapper : ISaveFileDialogWrapper
    {
        private readonly SaveFileDialog m_SaveFileDialog;

        public SaveFileDialogWrapper()
        {
            m_SaveFileDialog = new SaveFileDialog();
        }

        public DialogResult ShowDialog()
        {
            return m_SaveFileDialog.ShowDialog();
        }

        public string FileName
        {
            get
            {
                return m_SaveFileDialog.FileName;
            }

            set
            {
                m_SaveFileDialog.FileName = value;
            }
        }

        public string InitialDirectory
        {
            get
            {
                return m_SaveFileDialog.InitialDirectory;
            }

            set
            {
                m_SaveFileDialog.InitialDirectory = value;
            }
        }

        /// <summary>
        /// This property reads and writes the dialog's Filter string, so values must use the Filter
        /// format of description and pattern pairs, not a bare extension.
        /// </summary>
        public string FileExtension
        {
            get
            {
                return m_SaveFileDialog.Filter;
            }

            set
            {
                m_SaveFileDialog.Filter = value;
            }
        }
    }
}
