/*
 * Contract for the window listing NctsArrivalError items. The presenter can only be set, never
 * read back, and IsDisposed lets a caller check whether the window was disposed before showing it
 * again; Show has an overload taking an owner window.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Composite.WinForms.Views;

namespace CYRETIX.Sequoia.Client.Ncts.ArrivalErrors
{
    public interface INctsArrivalErrorsView : IDisposable
    {
        INctsArrivalErrorsPresenter Presenter { set; }
        bool IsDisposed { get; }

        void ShowErrors(IEnumerable<NctsArrivalError> errors);
        void Show();
        void Show(IWin32Window owner);
    }
}
