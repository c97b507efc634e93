/*
 * Contract for a control that reacts when its host is resized. Browsable(false) keeps ReadOnly out
 * of the designer's property grid.
 */
using System.ComponentModel;

namespace CYRETIX.Sequoia.Controls.WinForms
{
    public interface IExpandableControl
    {
        int TabIndex { get; set; }

        [Browsable(false)]
        bool ReadOnly { get; set; }

        void HostControlResized(bool hostExpanded);
    }
}
