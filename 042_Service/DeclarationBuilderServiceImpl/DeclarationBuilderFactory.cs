/*
 * Supplies the main-stage builders by resolving every IDeclarationBuilder registered in the Unity
 * container and sorting them by Priority, lowest first, which sets their run order.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.DeclarationBuilderService.DeclarationBuilderServiceImpl
{
	public class DeclarationBuilderFactory : IDeclarationBuilderFactory
	{
		#region Fields

		private readonly IUnityContainer m_UnityContainer;

		#endregion

		#region Constructors

		public DeclarationBuilderFactory(IUnityContainer unityContainer)
		{
			m_UnityContainer = unityContainer;
		}

		#endregion

		#region Public Methods and Operators

		public IEnumerable<IDeclarationBuilder> GetBuilders()
		{
			// OrderBy is a stable sort, so builders with equal Priority keep the order ResolveAll
			// returned.
			return m_UnityContainer.ResolveAll<IDeclarationBuilder>().OrderBy(x => x.Priority);
		}

		#endregion
	}
}
