using DevExpress.XtraEditors;


namespace CYRETIX.Sequoia.Controls.WinForms
{
    /// <summary>
    /// Used to indicate to user that control contains additional data, which is not
    /// displayed on the screen.
    /// </summary>
    public class InformationLabel : LabelControl
    {
        public InformationLabel()
        {
            this.ForeColor = StyleConstants.InformationLabelColour;
        }
    }
}
