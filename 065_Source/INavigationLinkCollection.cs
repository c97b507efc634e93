/*
 * Enumerable set of navigation links, where Add creates a link from text and a view URI and
 * returns it.
 */
using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Toolbox.Api
{
    public interface INavigationLinkCollection : IEnumerable<INavigationLink>
    {
        INavigationLink Add(string text, Uri viewUri);
        void Remove(INavigationLink link);
    }
}
