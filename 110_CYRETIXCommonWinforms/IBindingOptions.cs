/*
 * Declares binding settings: a format string, a DataSourceUpdateMode, a control member name and an
 * optional DevExpress mask type.
 */
using System.Windows.Forms;

using DevExpress.XtraEditors.Mask;

namespace CYRETIX.Common.Winforms
{
    public interface IBindingOptions
    {
        string FormatString { get; set; }
        DataSourceUpdateMode UpdateMode { get; set; }
        string ControlMemberToBindTo { get; set; }
        MaskType? MaskType { get; set; }
    }
}
