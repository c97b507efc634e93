/*
 * Contract for a control that takes a DevExpress edit mask, with mask type, placeholder display
 * and whether the mask also formats displayed values.
 */
using DevExpress.XtraEditors.Mask;

namespace CYRETIX.Sequoia.Controls.WinForms
{
    public interface IMaskableControl
    {
        string EditMask { get; set; }
        MaskType MaskType { get; set; }
        bool ShowPlaceHolders { get; set; }
        bool UseMaskAsDisplayFormat { get; set; }
    }
}
