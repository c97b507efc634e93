/*
 * Parameterless callback that returns the selected rows as a list of untyped objects.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Client.Interface.Delegates
{
    public delegate List<object> SelectedRowsDelegate();
}
