/*
 * Declares one node of the transit editor. It supplies a control, a name, an icon and a display
 * order, and raises SetFocusEvent. It loads from and refreshes with an NctsMovement, and Save
 * returns its failed validation results.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.Client.Ncts.NctsTransitEditor
{
    public interface INctsEditorNode
    {
        Control View { get; }
        string DisplayName { get; }
        Image Icon { get; }
        int DisplayOrder { get; }
        event System.EventHandler SetFocusEvent;
        void Load(NctsMovement movement);
        IEnumerable<IFailedValidationResult> Save();
        void OnRefresh(NctsMovement movement);
        void HostClosing(ref bool cancel);
        void HostClosed();
    }
}
