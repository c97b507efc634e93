// Written for the build: the colours of the client's styled labels, named by InformationLabel.
using System.Drawing;

namespace CYRETIX.Sequoia.Controls.WinForms
{
    internal static class StyleConstants
    {
        internal static readonly Color InformationLabelColour = Color.FromArgb(0, 70, 213);
    }
}
