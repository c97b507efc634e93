/*
 * Checks the currency code on a routing information model in two stages: a code that is not
 * exactly three characters long fails at once, and a three-character code fails if the lookup
 * service finds no currency with that code. A null model or an empty currency passes with no
 * result. Both failures yield the same formatted message with the entered code, and at most one
 * broken rule is ever produced.
 */
using System.Collections.Generic;
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.Export.AirwayBill.Mvvm.Model;
using CYRETIX.Sequoia.Client.Export.Properties;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Controls.Wpf.ToolTipValidation;

namespace CYRETIX.Sequoia.Client.Export.AirwayBill.UiValidationRules
{
    public class Box12MustBeValidCurrencyRule : ValidatableRuleBase<RoutingInformationModel>
    {
        /// <summary>
        /// Used only to confirm that a three-character code exists as a currency.
        /// </summary>
        private readonly ISequoiaEntityLookupService m_LookupService;

        /// <summary>
        /// The base is given the Currency member name, so any broken rule is attached to that
        /// property.
        /// </summary>
        public Box12MustBeValidCurrencyRule( ISequoiaEntityLookupService lookupService )
            : base( Utilities.GetMemberName<RoutingInformationModel>( x => x.Currency ) )
        {
            m_LookupService = lookupService;
        }

        public override IEnumerable<IBrokenRule> DoValidation( RoutingInformationModel objectToValidate )
        {
            if( objectToValidate == null ) yield break;
            if( string.IsNullOrEmpty( objectToValidate.Currency ) ) yield break;

            // Rejects bad lengths without calling the service; for example "GBPX" or "EU" fail
            // here.
            if( objectToValidate.Currency.Length != 3 )
            {
                yield return MakeResult( string.Format( Resources.Box12MustBeValidCurrencyRuleMessage, objectToValidate.Currency ) );
                yield break;
            }

            // Single quotes are doubled so the code stays inside the filter's quoted literal; for
            // example A'B becomes A''B.
            ICurrencyLookup currencyLookup =
                m_LookupService.GetSingleLookup<ICurrencyLookup>( "Code = '{0}'", objectToValidate.Currency.Replace( "'", "''" ) );

            if( currencyLookup == null )
            {
                yield return MakeResult( string.Format( Resources.Box12MustBeValidCurrencyRuleMessage, objectToValidate.Currency ) );
                yield break;
            }
        }
    }
}
