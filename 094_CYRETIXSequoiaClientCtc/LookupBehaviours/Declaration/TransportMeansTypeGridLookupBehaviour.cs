/*
 * Opens the generic entity lookup dialog for the "Type" column of a transport means grid and
 * writes the chosen code, as an integer, into the row's Type property. Unlike the other grid
 * behaviours, it does not use a lookup handler. It builds the dialog's parameter dictionary itself
 * and calls the dialog service directly, so the declaration view object is never needed.
 */
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Query;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace CYRETIX.Sequoia.Client.Ctc.LookupBehaviours.Declaration
{
	public class TransportMeansTypeGridLookupBehaviour : Infrastructure.Lookup.IGridLookupBehaviour<CtcDeclarationViewObject>
	{
		/// <summary>
		/// GetCurrentMethod runs inside the static field initializer here, so DeclaringType is this
		/// class and log entries are tagged with it.
		/// </summary>
		private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

		private readonly ILookupDialogService m_LookupDialogService;
		private readonly ISequoiaEntityLookupService m_LookupService;

		public TransportMeansTypeGridLookupBehaviour(ILookupDialogService lookupDialogService,
			ISequoiaEntityLookupService lookupService)
		{
			m_LookupDialogService = lookupDialogService;
			m_LookupService = lookupService;
		}

		public void LookupAction(GridQuestionMarkArgs args, object row)
		{
			if (args.BoundPropertyName == "Type")
			{
				var viewObject = row as CtcTransportMeansViewObject;
				// Rows of any other type end the call before a dialog opens.
				if (viewObject == null)
				{
					return;
				}
				// The entered text goes in as LookupText with AutoFetchRecords off, and the
				// query's {0} placeholder sits in both the Code and the Description Like patterns.
				var parameters = new Dictionary<string, object>
				{
					{"AutoFetchRecords", false},
					{"LookupText", args.EnteredText},
					{ "Title", "Type of Transport Means"},
					{ "Description", "Search for a type by code or description."},
					{ "ClientLookupService", m_LookupService},
					{ "SequoiaQuery", new SequoiaQuery("([Code] Like '%{0}%' OR [Description] Like '%{0}%')")},
					{ "SequoiaEntityType", typeof(ICtcTransportMeansTypeLookup) },
					{ "FilterColumns", new[]{"Code", "Description"}},
					{ "GridBuilderName", "grid://ctcTransportMeansTypeGridBuilder"},
					{ "Width", 292 },
					{ "Height", 470 }
				};

				Logger.Debug(l => l.Message("Invoking Lookup Dialog Service to perform lookup with lookup presenter name: [{0}]",
					new object[] { "lookupDialog://sequoiaEntityLookupDefault" }));
				// The as cast turns any result that is not a transport means type lookup,
				// including null, into null.
				var result = m_LookupDialogService.Lookup("lookupDialog://sequoiaEntityLookupDefault", parameters) as ICtcTransportMeansTypeLookup;
				int tmp;
				// A null result or a non-numeric code leaves Type unchanged. For example, code "3"
				// sets Type to 3, while "A1" or a null code returns here.
				if (result == null || !int.TryParse(result.Code, out tmp))
				{
					return;
				}
				viewObject.Type = int.Parse(result.Code);
			}
		}

		public void SetViewObject(CtcDeclarationViewObject viewObject)
		{
		}
	}
}
