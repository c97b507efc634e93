/*
 * Loads a declaration by id through the persistence manager and turns it into a summary, or
 * returns null when it is missing, is a null entity or is flagged deleted. A declaration with an
 * offline import takes its type code and single CPC code from that import and gets an empty master
 * UCR. Any other declaration takes its own type code, the SAD header's master UCR and one CPC code
 * per header item. Both paths fill the same private summary class.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce
{
	internal class GetDeclarationSummaryImpl
	{
		/// <summary>
		/// The logger is keyed to the declaring type, found by reflection on the current method.
		/// </summary>
		private readonly ILoggingService m_Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

		internal IDeclarationSummary GetDeclarationSummary(PersistenceManager persistenceManager, Guid declarationId)
		{
			var declaration = persistenceManager.GetEntity<CYRETIX.Sequoia.DataProviders.Declaration.DevForce.Declaration>(new PrimaryKey(typeof(CYRETIX.Sequoia.DataProviders.Declaration.DevForce.Declaration), declarationId));

			// A declaration that is missing, a null entity or deleted gives null, not an empty
			// summary.
			if (declaration == null || declaration.IsNullEntity || declaration.IsDeleted)
			{
				return null;
			}

			// Only the presence of a real offline import picks the offline mapping.
			if (declaration.OfflineImport == null || declaration.OfflineImport.IsNullEntity)
			{
				return MapDeclaration(declaration);
			}

			return MapOfflineDeclaration(declaration);
		}

		private IDeclarationSummary MapDeclaration(CYRETIX.Sequoia.DataProviders.Declaration.DevForce.Declaration declaration)
		{
			m_Logger.Debug(x => x.Message("Mapping Declaration with ID [{0}]", declaration.DeclarationID));

			// Codes are listed in item order and are not deduplicated.
			var declarationSummary = new DeclarationSummary
			{
				DeclarationId = declaration.DeclarationID,
				DeclarationType = declaration.DeclarationType.Code,
				IsOffline = false,
				MasterUcr = declaration.SadHeader.MasterUcr,
				CpcCodes = declaration.SadHeader.Items.Select(x => x.CustomsProcedureCode).ToList()
			};

			return declarationSummary;
		}

		private IDeclarationSummary MapOfflineDeclaration(CYRETIX.Sequoia.DataProviders.Declaration.DevForce.Declaration declaration)
		{
			m_Logger.Debug(x => x.Message("Mapping Offline Declaration with ID [{0}]", declaration.DeclarationID));

			// Master UCR is set to an empty string rather than null.
			var defaultSummary = new DeclarationSummary
			{
				DeclarationId = declaration.DeclarationID,
				DeclarationType = declaration.OfflineImport.DeclarationSubType.Code,
				IsOffline = true,
				MasterUcr = string.Empty,
				CpcCodes = new List<string> { declaration.OfflineImport.CpcCode }
			};

			return defaultSummary;
		}

		private class DeclarationSummary : IDeclarationSummary
		{
			public Guid DeclarationId
			{
				get; set;
			}

			public string DeclarationType
			{
				get; set;
			}

			public bool IsOffline
			{
				get; set;
			}

			public string MasterUcr
			{
				get; set;
			}

			public IList<string> CpcCodes
			{
				get; set;
			}
		}
	}
}
