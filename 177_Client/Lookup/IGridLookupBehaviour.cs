/*
 * Declares a lookup behaviour for a grid. It is given its view object, and LookupAction receives
 * the grid's question-mark arguments together with the row concerned.
 */
namespace CYRETIX.Sequoia.Client.Infrastructure.Lookup
{
    using System.ComponentModel;

    using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;

    public interface IGridLookupBehaviour<TViewObject> where TViewObject : INotifyPropertyChanged
    {
        void LookupAction(GridQuestionMarkArgs args, object row);

        void SetViewObject(TViewObject viewObject);
    }
}
