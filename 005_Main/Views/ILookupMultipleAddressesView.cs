/*
 * View for the multiple-address lookup. It combines busy and error display, thread-marshalled
 * invocation and view info with setters for the filter, the title, the caption and the hosted
 * search and result controls.
 */
using System.ComponentModel;
using CYRETIX.Sequoia.Client.Interface.Services;

namespace CYRETIX.Sequoia.Client.Interface.Views
{
    public interface ILookupMultipleAddressesView : IBaseAsynchronousDataView, ISequoiaView, ISynchronizeInvoke, IViewInfoProvider
    {
        #region Properties

        /// <summary>
        /// The property is write-only, so the view receives its presenter but exposes no getter for
        /// it.
        /// </summary>
        ILookupMultipleAddressesPresenter Presenter { set; }

        bool SetResultsBusy { set; get; }

        #endregion

        #region Methods

        void SetInitialFilter(string initialFilter);

        void SetSearchResultsControl(object searchControl);

        void SetAddressResultsControl(object resultsControl);

        void SetTitle(string titleCaption);

        void SetTitleDescription(string titleDescription);

        void SetWindowCaption(string windowCaption);

        #endregion
    }
}
