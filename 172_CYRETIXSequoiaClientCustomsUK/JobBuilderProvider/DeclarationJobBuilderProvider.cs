/*
 * Picks the job builders to offer for an object, and only Declaration instances yield any. The
 * border transport mode code picks Air for "4", Ocean for "1" and None for anything else. The
 * declaration type picks import or export. Each pair resolves named IJobBuilder registrations from
 * the Unity container. A type that is neither import nor export yields every registered
 * IJobBuilder. All methods are iterators, so the container resolves builders lazily as the caller
 * enumerates.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Job;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Domain;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Customs.UK.JobBuilderProvider
{
	public class DeclarationJobBuilderProvider : IJobBuilderProvider
	{

		/// <summary>
		/// Set only by the constructor, and every builder lookup below goes through it.
		/// </summary>
		protected IUnityContainer UnityContainer
		{
			get;
			private set;
		}

		public DeclarationJobBuilderProvider(IUnityContainer unityContainer)
		{
			UnityContainer = unityContainer;
		}


		private enum DeclarationMode
		{
			None,
			Air,
			Ocean
		}

		/// <summary>
		/// This is an iterator, so none of this body runs, the casts included, until the caller
		/// starts enumerating. Any non-Declaration object gives an empty sequence.
		/// </summary>
		public IEnumerable<IJobBuilder> GetBuilders(object objectToCreateJobFrom)
		{
			if (objectToCreateJobFrom is Declaration)
			{
			var declaration = objectToCreateJobFrom as Declaration;

			var mode = DeclarationMode.None;

			var declarationTransModeCode = ((TransportModeDataRow)declaration.SadHeader.BorderTransportMode).Code;

				if (declarationTransModeCode == "4")
				{
					mode = DeclarationMode.Air;
				}
				else if(declarationTransModeCode == "1")
				{
					mode = DeclarationMode.Ocean;
				}
				else
				{
					mode = DeclarationMode.None;
				}

				foreach (var jobBuilder in GetBuildersByModeAndType(declaration.DeclarationType, mode))
				{
					yield return jobBuilder;
				}
			}
		}

		private IEnumerable<IJobBuilder> GetBuildersByModeAndType(DeclarationType declarationType, DeclarationMode mode)
		{
			if (((DeclarationTypeDataRow)declarationType).IsImport)
			{
				foreach (var jobBuilder in GetImportBuildersByMode(mode))
				{
					yield return jobBuilder;
				}
			}
			else if (((DeclarationTypeDataRow)declarationType).IsExport)
			{
				foreach (var jobBuilder in GetExportBuildersByMode(mode))
				{
					yield return jobBuilder;
				}
			}
			else
			{
				// When a type is neither import nor export, this falls back to every IJobBuilder
				// in the container, not just the named import or export ones.
				foreach (var jobBuilder in UnityContainer.ResolveAll<IJobBuilder>())
				{
					yield return jobBuilder;
				}
			}
		}

		private IEnumerable<IJobBuilder> GetExportBuildersByMode(DeclarationMode mode)
		{
			switch (mode)
			{
				case DeclarationMode.Ocean:
				{
					yield return UnityContainer.Resolve<IJobBuilder>("builder://export/ocean");
					break;
				}
				case DeclarationMode.Air:
				{
					yield return UnityContainer.Resolve<IJobBuilder>("builder://export/air");
					break;
				}
				// None mode, for example a code of "3", offers all three export builders in ocean,
				// air, road order.
				default:
				{
					yield return UnityContainer.Resolve<IJobBuilder>("builder://export/ocean");
					yield return UnityContainer.Resolve<IJobBuilder>("builder://export/air");
					yield return UnityContainer.Resolve<IJobBuilder>("builder://export/road");
					break;
				}
			}
		}

		private IEnumerable<IJobBuilder> GetImportBuildersByMode(DeclarationMode mode)
		{
			switch (mode)
			{
				case DeclarationMode.Ocean:
				{
					yield return UnityContainer.Resolve<IJobBuilder>("builder://import/ocean");
					break;
				}
				case DeclarationMode.Air:
				{
					yield return UnityContainer.Resolve<IJobBuilder>("builder://import/air");
					break;
				}
				default:
				{
					yield return UnityContainer.Resolve<IJobBuilder>("builder://import/ocean");
					yield return UnityContainer.Resolve<IJobBuilder>("builder://import/air");
					yield return UnityContainer.Resolve<IJobBuilder>("builder://import/road");
					break;
				}
			}
		}
	}
}
