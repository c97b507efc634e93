/*
 * Runs lookups for worksheet row grid columns. A static table, built once in the constructor, maps
 * each bound property name to the lookup type and lookup property to use. When the grid raises the
 * question-mark command, the handler finds the column's entry and takes the current row from the
 * view object's binding source. It then calls the lookup handler's generic HandleLookup method
 * through reflection, using the entry's lookup type. SetupManager must run before the command
 * fires, because the handler reads m_ViewObject.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using CYRETIX.Sequoia.Client.CdsWorksheet.CdsWorksheetEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Infrastructure.Lookup;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.CdsWorksheet.CdsWorksheetEditor
{
    public class CdsWorksheetRowLookupManager : ICdsWorksheetRowLookupManager
    {
        private readonly ILookupHandler m_LookupHandler;
        /// <summary>
        /// Set only by SetupManager and null until then; the handler dereferences it once a column
        /// matches.
        /// </summary>
        private CdsWorksheetViewObject m_ViewObject;

        public ICommand WorksheetRowLookupCommand { get; }

        /// <summary>
        /// Keyed by grid bound property name; in every entry the key equals that entry's
        /// GridBoundPropertyName.
        /// </summary>
        private readonly IDictionary<string, LookupArgs> m_LookupMetaData =
            new Dictionary<string, LookupArgs>();

        public CdsWorksheetRowLookupManager(IDelegateCommandFactory commandFactory,
                                            ILookupHandler lookupHandler)
        {
            m_LookupHandler          = lookupHandler;
            // The command passes GridQuestionMarkArgs straight to the handler below.
            WorksheetRowLookupCommand =
                commandFactory.CreateDelegateCommand<GridQuestionMarkArgs>(
                    WorksheetRowLookupCommandHandler);
            // Runs once per instance; Dictionary.Add throws on a repeated key, so each column may
            // appear only once.
            SetupLookupTypes();
        }

        public void SetupManager(CdsWorksheetViewObject cdsWorksheetViewObject)
        {
            m_ViewObject = cdsWorksheetViewObject;
        }

        private void SetupLookupTypes()
        {
            // The country columns read ChiefCode from ICountryLookup, while the other columns read
            // Code from their own lookup type.
            m_LookupMetaData.Add(
                "OriginCountry",
                new LookupArgs
                {
                    GridBoundPropertyName     = "OriginCountry",
                    LookupPropertyOfInterest = "ChiefCode",
                    LookupType               = typeof(ICountryLookup)
                });
            m_LookupMetaData.Add(
                "CountryPreferentialOrigin",
                new LookupArgs
                {
                    GridBoundPropertyName     = "CountryPreferentialOrigin",
                    LookupPropertyOfInterest = "ChiefCode",
                    LookupType               = typeof(ICountryLookup)
                });
            m_LookupMetaData.Add(
                "Preference",
                new LookupArgs
                {
                    GridBoundPropertyName     = "Preference",
                    LookupPropertyOfInterest = "Code",
                    LookupType               = typeof(ICdsPreferenceLookup)
                });
            m_LookupMetaData.Add(
                "Currency",
                new LookupArgs
                {
                    GridBoundPropertyName     = "Currency",
                    LookupPropertyOfInterest = "Code",
                    LookupType               = typeof(ICurrencyLookup)
                });
            m_LookupMetaData.Add(
                "DispatchCountry",
                new LookupArgs
                {
                    GridBoundPropertyName     = "DispatchCountry",
                    LookupPropertyOfInterest = "ChiefCode",
                    LookupType               = typeof(ICountryLookup)
                });
            m_LookupMetaData.Add(
                "DestinationCountry",
                new LookupArgs
                {
                    GridBoundPropertyName     = "DestinationCountry",
                    LookupPropertyOfInterest = "ChiefCode",
                    LookupType               = typeof(ICountryLookup)
                });
            m_LookupMetaData.Add(
                "ValuationMethod",
                new LookupArgs
                {
                    GridBoundPropertyName     = "ValuationMethod",
                    LookupPropertyOfInterest = "Code",
                    LookupType               = typeof(ICdsValuationMethodLookup)
                });
            m_LookupMetaData.Add(
                "NatureOfTransaction",
                new LookupArgs
                {
                    GridBoundPropertyName     = "NatureOfTransaction",
                    LookupPropertyOfInterest = "Code",
                    LookupType               = typeof(ICdsNatureOfTransactionLookup)
                });
        }

        private void WorksheetRowLookupCommandHandler(GridQuestionMarkArgs obj)
        {
            LookupArgs lookupMetaData;
            // Columns with no entry are ignored. For example, an args object whose
            // BoundPropertyName is "Quantity" returns here and no lookup runs.
            if (m_LookupMetaData.TryGetValue(obj.BoundPropertyName, out lookupMetaData) == false)
            {
                return;
            }
            // The as-cast yields null when there is no current item or the item is not a
            // CdsWorksheetRowViewObject.
            var currentWorksheetRowViewObject =
                m_ViewObject.WorksheetRowsBindingSource.Current as CdsWorksheetRowViewObject;

            if (currentWorksheetRowViewObject == null)
            {
                return;
            }

            // The method is found by name on the handler's runtime type, and ?. skips the call
            // when no public instance HandleLookup exists. With several public overloads of that
            // name, GetMethod throws AmbiguousMatchException. For "Currency", the call becomes
            // HandleLookup<ICurrencyLookup>(enteredText, row, "Currency", "Code", null, null,
            // false). Its arguments must match that method's parameter order and count.
            m_LookupHandler.GetType()
                           .GetMethod("HandleLookup", BindingFlags.Instance | BindingFlags.Public)
                           ?.MakeGenericMethod(lookupMetaData.LookupType)
                           .Invoke(m_LookupHandler,
                                   new object[]
                                   {
                                       obj.EnteredText, currentWorksheetRowViewObject,
                                       lookupMetaData.GridBoundPropertyName,
                                       lookupMetaData.LookupPropertyOfInterest, null,
                                       null, false
                                   });
        }

        /// <summary>
        /// Per-column metadata; it is filled only in SetupLookupTypes and read only by the command
        /// handler.
        /// </summary>
        private class LookupArgs
        {
            public string GridBoundPropertyName { get; set; }
            public string LookupPropertyOfInterest { get; set; }
            /// <summary>
            /// Supplied as the generic type argument to HandleLookup, so it must satisfy that
            /// method's type constraints.
            /// </summary>
            public Type LookupType { get; set; }
        }
    }
}
