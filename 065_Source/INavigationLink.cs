/*
 * Contract for a navigation link that pairs display text with a view URI.
 */
using System;

namespace CYRETIX.Sequoia.Toolbox.Api
{
    public interface INavigationLink
    {
        string Text { get; set; }

        Uri ViewUri { get; set; }
    }
}
