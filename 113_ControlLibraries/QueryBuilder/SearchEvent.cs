/*
 * A composite event carrying an ISequoiaQuery payload, adding nothing to its base class.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Controls.WinForms.QueryBuilder
{
    public class SearchEvent : CompositeEvent<ISequoiaQuery>
    {
        public SearchEvent()
        { }
    }
}
