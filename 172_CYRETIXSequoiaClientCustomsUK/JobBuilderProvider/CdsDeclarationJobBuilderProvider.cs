/*
 * Picks the job builders to resolve from a Unity container for a CDS declaration. GetBuilders maps
 * the declaration's border transport mode to a private mode. GetBuildersByModeAndType then uses
 * the declaration type's Id to choose the import or export set, and that set resolves one named
 * builder per mode. All methods are iterators, so nothing is resolved until the result is
 * enumerated.
 */
#region

using System.Collections.Generic;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Job;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using Microsoft.Practices.Unity;

#endregion

namespace CYRETIX.Sequoia.Client.Customs.UK.JobBuilderProvider {
	public class CdsDeclarationJobBuilderProvider : IJobBuilderProvider {

		/// <summary>
		/// Every builder is resolved from this container when the sequences are enumerated, not
		/// when the provider is constructed.
		/// </summary>
		protected IUnityContainer UnityContainer { get; private set; }

		public CdsDeclarationJobBuilderProvider(IUnityContainer unityContainer) {
			UnityContainer = unityContainer;
		}

		public IEnumerable<IJobBuilder> GetBuilders(object objectToCreateJobFrom) {
			// Any other object falls through, and the caller gets an empty sequence.
			if (objectToCreateJobFrom is ICdsDeclaration) {
				var cdsDeclaration = objectToCreateJobFrom as ICdsDeclaration;
				DeclarationMode mode;
				var transportModeId = cdsDeclaration.BorderTransportMode;
				// A null mode and an unmatched id both end as None, which later yields all three
				// builders for the direction. For example, the Road id yields only the road
				// builder.
				if (transportModeId != null) {
					if(transportModeId == (int) BorderTransportModeType.Air)
						mode = DeclarationMode.Air;
					else if(transportModeId == (int)BorderTransportModeType.Sea)
						mode = DeclarationMode.Ocean;
					else if(transportModeId == (int)BorderTransportModeType.Road)
						mode = DeclarationMode.Road;
					else
						mode = DeclarationMode.None;
				}
				else {
					mode = DeclarationMode.None;
				}

				foreach (var jobBuilder in GetBuildersByModeAndType(cdsDeclaration.InternalDeclarationType, mode))
					yield return jobBuilder;
			}
		}

		private IEnumerable<IJobBuilder> GetBuildersByModeAndType(ICdsInternalDeclarationTypeLookup internalDeclarationType,
		                                                          DeclarationMode mode) {


#pragma warning disable 612,618
			if (internalDeclarationType.Id.IsDeclarationImportType()) {
#pragma warning restore 612,618

				foreach(var jobBuilder in GetImportBuildersByMode(mode))
					yield return jobBuilder;
			}
#pragma warning disable 612,618
			else if (internalDeclarationType.Id.IsDeclarationExportType()) {
#pragma warning restore 612,618

				foreach (var jobBuilder in GetExportBuildersByMode(mode))
					yield return jobBuilder;
			}
			else {
				// A type that is neither import nor export ignores the mode and yields every
				// IJobBuilder the container resolves.
				foreach(var jobBuilder in UnityContainer.ResolveAll<IJobBuilder>())
					yield return jobBuilder;
			}

		}

		private IEnumerable<IJobBuilder> GetExportBuildersByMode(DeclarationMode mode) {
			switch (mode) {
				case DeclarationMode.Air:
					yield return UnityContainer.Resolve<IJobBuilder>("builder://export/air");
					break;
				case DeclarationMode.Ocean:
					yield return UnityContainer.Resolve<IJobBuilder>("builder://export/ocean");
					break;
				case DeclarationMode.Road:
					yield return UnityContainer.Resolve<IJobBuilder>("builder://export/road");
					break;
				default:
					// The default case covers None and yields air, then ocean, then road.
					yield return UnityContainer.Resolve<IJobBuilder>("builder://export/air");
					yield return UnityContainer.Resolve<IJobBuilder>("builder://export/ocean");
					yield return UnityContainer.Resolve<IJobBuilder>("builder://export/road");
					break;

			}
		}

		private IEnumerable<IJobBuilder> GetImportBuildersByMode(DeclarationMode mode) {
			switch (mode) {
				case DeclarationMode.Air:
					yield return UnityContainer.Resolve<IJobBuilder>("builder://import/air");
					break;
				case DeclarationMode.Ocean:
					yield return UnityContainer.Resolve<IJobBuilder>("builder://import/ocean");
					break;
				case DeclarationMode.Road:
					yield return UnityContainer.Resolve<IJobBuilder>("builder://import/road");
					break;
				default:
					yield return UnityContainer.Resolve<IJobBuilder>("builder://import/air");
					yield return UnityContainer.Resolve<IJobBuilder>("builder://import/ocean");
					yield return UnityContainer.Resolve<IJobBuilder>("builder://import/road");
					break;
			}
		}

		/// <summary>
		/// None stands for a missing or unmapped transport mode.
		/// </summary>
		private enum DeclarationMode {
			None,
			Air,
			Ocean,
			Road
		}
	}
}
