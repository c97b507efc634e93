/*
 * Declares the goods location editor presenter, a static data editor with asynchronous loading. It
 * has new, save and delete commands, country and default shed lookups, close handling, and an
 * untyped view object.
 */
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Customs.CDS.GoodsLocationEditor
{
    public interface ICdsGoodsLocationPresenter : IStaticDataEditorPresenter, IBaseAsynchronousDataViewPresenter
    {
        ICommand NewCommand { get; }
        ICommand SaveCommand { get; }
        ICommand DeleteCommand { get; }
        ICommand GoodsLocationCountryLookupCommand { get; }
        ICommand DefaultShedLookupCommand { get; }
        void HostClosing(ref bool cancel);
        void HostClosed();
        object ViewObject { get; }
    }
}
