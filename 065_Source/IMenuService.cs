/*
 * Contract for adding a captioned menu item that links to a view URI.
 */
using System;

namespace CYRETIX.Sequoia.Toolbox.Api
{
    public interface IMenuService
    {
        void AddMenuItem(Uri menuUri, string caption, Uri viewUri);
    }
}
