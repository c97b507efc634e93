/*
 * Resolves an IViewInfo for any view, which is passed as a plain object.
 */
using CYRETIX.Sequoia.Client.Interface.Views;

namespace CYRETIX.Sequoia.Client.Interface.Services
{
    public interface IViewInfoService
    {
        #region Methods

        IViewInfo GetViewInfo(object view);

        #endregion

    }
}
