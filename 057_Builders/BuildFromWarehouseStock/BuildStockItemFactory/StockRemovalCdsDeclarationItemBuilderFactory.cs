/*
 * Returns every registered stock removal declaration item builder by asking the Unity container
 * injected through the constructor to resolve all implementations, copied into a list.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CYRETIX.Common.Logging;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.CdsDeclarationBuilderService.BuildFromWarehouseStock.BuildStockItemFactory
{
    /// <summary>
    /// Factory to create instances of types implemented from IStockRemovalCdsDeclarationItemBuilder
    /// </summary>
    public class
        StockRemovalCdsDeclarationItemBuilderFactory : IStockRemovalCdsDeclarationItemBuilderFactory
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly IUnityContainer m_UnityContainer;

        public StockRemovalCdsDeclarationItemBuilderFactory(
            IUnityContainer unityContainer)
        {
            m_UnityContainer = unityContainer;
        }

        /// <summary>
        /// The list holds whatever ResolveAll yields. ToList materialises it here, so callers get a
        /// fixed snapshot rather than a lazy sequence.
        /// </summary>
        public IList<IStockRemovalCdsDeclarationItemBuilder> GetCdsDeclarationItemBuilders()
        {
            Logger.Debug(x => x.Message("Invoking unity to resolve all implementation of an IStockRemovalCdsDeclarationItemBuilder"));

            return m_UnityContainer.ResolveAll<IStockRemovalCdsDeclarationItemBuilder>().ToList();
        }
    }
}
