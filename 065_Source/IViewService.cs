/*
 * Contract for navigating to a view identified by a URI.
 */
using System;

namespace CYRETIX.Sequoia.Toolbox.Api
{
    public interface IViewService
    {
        void NavigateTo(Uri uri);
    }
}
