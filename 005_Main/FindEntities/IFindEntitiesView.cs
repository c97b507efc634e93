using System;
using System.Collections;
using System.Windows.Forms;

namespace CYRETIX.Sequoia.Client.Interface.FindEntities
{
    /// <summary>
    /// A view that allows users to query for entities (or optionally enables selection of multiple entities)
    /// </summary>
    public interface IFindEntitiesView
    {
        void SetUpView(FindEntitiesViewOptions viewOptions);
    }

    public interface IFindEntitiesViewWithSelection
    {
        Func<Control, IList> QueryStringSpecificationForControl
        {
            set;
        }
    }
}
