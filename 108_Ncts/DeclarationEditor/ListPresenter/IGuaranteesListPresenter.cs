/*
 * Extends the Ncts list presenter with disposal and a before-save hook.
 */
using System;

namespace CYRETIX.Sequoia.Client.Ncts.DeclarationEditor.ListPresenter
{
    public interface IGuaranteesListPresenter : INctsListPresenter, IDisposable
    {
        void BeforeSave();
    }
}
