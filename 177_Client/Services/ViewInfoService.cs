/*
 * Gets display information for a view object: views that implement IViewInfoProvider supply their
 * own, and any other object gets a new default ViewInfo.
 */
using System.Diagnostics.CodeAnalysis;
using CYRETIX.Sequoia.Client.Interface.Views;
using DevExpress.XtraBars;
using CYRETIX.Sequoia.Client.Interface.Services;

namespace CYRETIX.Sequoia.Client.Infrastructure.Services
{
    public class ViewInfoService : IViewInfoService
    {
        public IViewInfo GetViewInfo(object view)
        {
            IViewInfoProvider viewInfoProvider = view as IViewInfoProvider;

            if (viewInfoProvider == null)
            {
                // A view without a provider still gets an object, never null.
                return new ViewInfo();
            }
            IViewInfo viewInfo = viewInfoProvider.GetViewInfo();
            OverrideViewInfo(viewInfo, view);
            return viewInfo;
        }

        private void OverrideViewInfo(IViewInfo viewInfo, object view)
        {
        }
    }
}
