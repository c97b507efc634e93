/*
 * Immutable description of one toolbar button for an expandable grid: its name, image, order and
 * the command it invokes. The constructor assigns all four values without any checks.
 */
using System.Drawing;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Infrastructure.Lists.ExpandableListController
{
    public class ExpandableGridToolbarButtonArgs
    {
        public string ButtonName { get; }

        public Image Image { get; }

        public int Order { get; }

        public ICommand CommandToInvoke { get; }

        public ExpandableGridToolbarButtonArgs(string buttonName, Image image, int order, ICommand commandToInvoke)
        {
            ButtonName = buttonName;
            Image = image;
            Order = order;
            CommandToInvoke = commandToInvoke;
        }
    }
}
