// Written for the build: the views CdsModule registers and no file of the first commit holds. Each is the plainest working
// form of its interface: it keeps the presenter it is handed, hosts the controls the presenter hands it, binds the view object.
using System.Windows.Forms;

namespace CYRETIX.Sequoia.Client.Customs.CDS
{
    internal static class HostPanel
    {
        /// <summary>Hosts a control the presenter hands in, docked, in place of what the panel held.</summary>
        public static void Host(Control panel, object control)
        {
            panel.Controls.Clear();
            var c = control as Control;
            if (c == null) return;
            c.Dock = DockStyle.Fill;
            panel.Controls.Add(c);
        }

        /// <summary>Adds a panel docked at the top of the view for each hosted control.</summary>
        public static Panel Add(Control owner, string name)
        {
            var panel = new Panel { Name = name, Dock = DockStyle.Top, Height = 120 };
            owner.Controls.Add(panel);
            return panel;
        }
    }
}
