/*
 * Declares the concrete lookup descriptors that LookupDescriptorCache finds by their DisplayName
 * attribute, which is the name a control's LookupDescriptor is set to. Each constructor fixes the
 * mask name given to SetMask, the bound and display property names read by reflection, the maximum
 * code length and the entity type. Every descriptor except Empty overrides MakeLookupQuery to
 * start from a prepared query and add a filter on the typed value. The bound property is also what
 * GetMatchingEntity compares against before it queries.
 */
using System.ComponentModel;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.Controls.WinForms
{
    /// <summary>
    /// Registered under "Empty" by the cache's constructor as well; it is the fallback for unset or
    /// unknown names.
    /// </summary>
    [DisplayName("Empty")]
    internal class EmptyLookupDescriptor : LookupDescriptorBase
    {
        public EmptyLookupDescriptor()
        {
            // With no BoundType and no property names, LoadMetaData resolves nothing, and
            // GetMatchingEntity returns null before any query is built.
            RegEx = "^$";
            DisplayPropertyName = string.Empty;
            BoundPropertyName = string.Empty;
            MaxLength = 0;
            BoundType = null;
        }
    }

    [DisplayName("Agent Code")]
    internal class AgentCodeLookupDescriptor : LookupDescriptorBase
    {
        public AgentCodeLookupDescriptor()
        {
            // The mask name is passed unchanged to RegExMaskExtenderProvider.ApplyMaskToControl
            // when this descriptor is selected.
            RegEx = "AgentCode";
            DisplayPropertyName = "AgentName";
            BoundPropertyName = "Code";
            MaxLength = 3;
            BoundType = typeof(Agent);
        }
        /// <summary>
        /// Adds an equality clause on Code to the all-agents query; the guard always passes because
        /// the constructor sets BoundPropertyName.
        /// </summary>
        public override RdbQuery MakeLookupQuery(string value)
        {
            RdbQuery rdbQuery = AgentQueries.GetAllAgents();
            if (!string.IsNullOrEmpty(BoundPropertyName))
            {
                rdbQuery.AddClause(BoundPropertyName, EntityQueryOp.EQ, value);   
            }
            return rdbQuery;
        }
    }

    [DisplayName("Air Carrier")]
    internal class AirCarrierLookupDescriptor : LookupDescriptorBase
    {
        public AirCarrierLookupDescriptor()
        {
            RegEx = "CarrierCode";
            DisplayPropertyName = "Name";
            BoundPropertyName = "Code";
            MaxLength = 3;
            BoundType = typeof(AirCarrier);
        }
        /// <summary>
        /// Same pattern as the other overrides: the base query is narrowed by an equality clause on
        /// the typed code.
        /// </summary>
        public override RdbQuery MakeLookupQuery(string value)
        {
            RdbQuery rdbQuery = AirCarrierQueries.GetAllAirCarriers();
            if (!string.IsNullOrEmpty(BoundPropertyName))
            {
                rdbQuery.AddClause(BoundPropertyName, EntityQueryOp.EQ, value);
            }
            return rdbQuery;
        }
    }

    [DisplayName("Ocean Carrier")]
    internal class OceanCarrierLookupDescriptor : LookupDescriptorBase
    {
        public OceanCarrierLookupDescriptor()
        {
            RegEx = "OceanCarrierCode";
            DisplayPropertyName = "Name";
            BoundPropertyName = "Code";
            // Ocean carrier codes are given a maximum length of four, one more than air carriers.
            MaxLength = 4;
            BoundType = typeof(OceanCarrier);
        }
        public override RdbQuery MakeLookupQuery(string value)
        {
            RdbQuery rdbQuery = OceanCarrierQueries.GetAllOceanCarriers();
            if (!string.IsNullOrEmpty(BoundPropertyName))
            {
                rdbQuery.AddClause(BoundPropertyName, EntityQueryOp.EQ, value);
            }
            return rdbQuery;
        }
    }

    [DisplayName("ISO Country Code")]
    internal class IsoCountryCodeLookupDescriptor : LookupDescriptorBase
    {
        public IsoCountryCodeLookupDescriptor()
        {
            RegEx = "CountryCode";
            DisplayPropertyName = "CountryName";
            // Matches on IsoCode and shows CountryName, and only active countries are searched.
            BoundPropertyName = "IsoCode";
            MaxLength = 2;
            BoundType = typeof(Country);
        }

        public override RdbQuery MakeLookupQuery(string value)
        {
            RdbQuery rdbQuery = CountryQueries.GetAllActiveCountries();
            if (!string.IsNullOrEmpty(BoundPropertyName))
            {
                rdbQuery.AddClause(BoundPropertyName, EntityQueryOp.EQ, value);
            }
            // Spans along the country group membership relation, and from there to CountryGroup,
            // are added to the query so that related rows are included with each matched country.
            rdbQuery.AddSpan(EntityRelations.Country_CountryGroupMembership);
            rdbQuery.AddSpan(EntityRelations.Country_CountryGroupMembership, EntityRelations.CountryGroup_CountryGroupMembership);
            return rdbQuery;
        }
    }

    [DisplayName("IATA Port Code")]
    internal class IataPortCodeLookupDescriptor : LookupDescriptorBase
    {
        public IataPortCodeLookupDescriptor()
        {
            RegEx = "IataPortCode";
            DisplayPropertyName = "Name";
            // Binds to IataPortCode, unlike OceanPortCodeLookupDescriptor, which uses the same
            // entity type but binds to Code with a length of five.
            BoundPropertyName = "IataPortCode";
            MaxLength = 3;
            BoundType = typeof(UnLocation);
        }
        public override RdbQuery MakeLookupQuery(string value)
        {
            RdbQuery rdbQuery = UnLocationQueries.GetAllUnLocations();
            if (!string.IsNullOrEmpty(BoundPropertyName))
            {
                rdbQuery.AddClause(BoundPropertyName, EntityQueryOp.EQ, value);
            }
            return rdbQuery;
        }
    }

    [DisplayName("Ocean Port Code")]
    internal class OceanPortCodeLookupDescriptor : LookupDescriptorBase
    {
        public OceanPortCodeLookupDescriptor()
        {
            RegEx = "OceanPortCode";
            DisplayPropertyName = "Name";
            BoundPropertyName = "Code";
            MaxLength = 5;
            // Shares BoundType with the IATA descriptors, so either kind of descriptor can bind an
            // UnLocation entity.
            BoundType = typeof(UnLocation);
        }
        public override RdbQuery MakeLookupQuery(string value)
        {
            RdbQuery rdbQuery = UnLocationQueries.GetAllUnLocations();
            if (!string.IsNullOrEmpty(BoundPropertyName))
            {
                rdbQuery.AddClause(BoundPropertyName, EntityQueryOp.EQ, value);
            }
            return rdbQuery;
        }
    }

    [DisplayName("Inter Airport IATA Port Code")]
    internal class InterAirportIataPortCodeLookupDescriptor : LookupDescriptorBase
    {
        public InterAirportIataPortCodeLookupDescriptor()
        {
            RegEx = "IataPortCode";
            // Property names come from EntityPropertyDescriptors rather than literals, but they
            // resolve in the same way in LoadMetaData.
            DisplayPropertyName = EntityPropertyDescriptors.UnLocation.Name_.Name;
            BoundPropertyName = EntityPropertyDescriptors.UnLocation.IataPortCode.Name;
            MaxLength = 3;
            BoundType = typeof(UnLocation);
        }
        public override RdbQuery MakeLookupQuery(string value)
        {
            // The search is limited to the ports returned by this narrower query, not to all
            // locations.
            RdbQuery rdbQuery = UnLocationQueries.GetInterAirportRemovalDestinationPorts();
            if (!string.IsNullOrEmpty(BoundPropertyName))
            {
                rdbQuery.AddClause(BoundPropertyName, EntityQueryOp.EQ, value);
            }
            return rdbQuery;
        }
    }

    [DisplayName("Currency Code")]
    internal class CurrencyCodeLookupDescriptor : LookupDescriptorBase
    {
        public CurrencyCodeLookupDescriptor()
        {
            RegEx = "CurrencyCode";
            DisplayPropertyName = EntityPropertyDescriptors.Currency.Name_.Name;
            BoundPropertyName = EntityPropertyDescriptors.Currency.Code.Name;
            MaxLength = 3;
            // Matches a currency by Code and shows its Name in the description box.
            BoundType = typeof (Currency);
        }
        public override RdbQuery MakeLookupQuery(string value)
        {
            RdbQuery rdbQuery = CurrencyQueries.GetAllCurrencies();
            if (!string.IsNullOrEmpty(BoundPropertyName))
            {
                rdbQuery.AddClause(BoundPropertyName, EntityQueryOp.EQ, value);
            }
            return rdbQuery;
        }
    }

    [DisplayName("Shed Code")]
    internal class ShedCodeLookupDescriptor : LookupDescriptorBase
    {
        public ShedCodeLookupDescriptor()
        {
            RegEx = "ShedCode";
            DisplayPropertyName = EntityPropertyDescriptors.Shed.Name_.Name;
            // Shed lookups bind to Code and display Name, both taken from the shed's property
            // descriptors.
            BoundPropertyName = EntityPropertyDescriptors.Shed.Code.Name;
            MaxLength = 3;
            BoundType = typeof(Shed);
        }
        public override RdbQuery MakeLookupQuery(string value)
        {
            RdbQuery rdbQuery = ShedQueries.GetAllSheds();
            if (!string.IsNullOrEmpty(BoundPropertyName))
            {
                rdbQuery.AddClause(BoundPropertyName, EntityQueryOp.EQ, value);
            }
            return rdbQuery;
        }
    }

    [DisplayName("Air/Ocean Port Code")]
    internal class AirOceanPortCodeLookupDescriptor : LookupDescriptorBase
    {
        public AirOceanPortCodeLookupDescriptor()
        {
            RegEx = "Airport";
            // The description box shows the location's Code, while the bound property, and so the
            // shortcut comparison, is IataPortCode.
            DisplayPropertyName = EntityPropertyDescriptors.UnLocation.Code.Name;
            BoundPropertyName = EntityPropertyDescriptors.UnLocation.IataPortCode.Name;
            // Five characters admits both entry forms that MakeLookupQuery distinguishes.
            MaxLength = 5;
            BoundType = typeof(UnLocation);
        }
        public override RdbQuery MakeLookupQuery(string value)
        {
            RdbQuery rdbQuery = UnLocationQueries.GetAllUnLocations();
            // A three-character entry is matched on IataPortCode; any other length, for example
            // five characters, is matched on Code.
            if (value.Length == 3)
            {
                rdbQuery.AddClause(EntityPropertyDescriptors.UnLocation.IataPortCode.Name, EntityQueryOp.EQ, value);
            }
            else
            {
                rdbQuery.AddClause(EntityPropertyDescriptors.UnLocation.Code.Name, EntityQueryOp.EQ, value);
            }
            return rdbQuery;
        }
    }

    [DisplayName("Preference Code")]
    internal class PreferenceCodeLookupDescriptor : LookupDescriptorBase
    {
        public PreferenceCodeLookupDescriptor()
        {
            RegEx = "Numeric3";
            // Display and bound property are both Code, so the description box repeats the code.
            DisplayPropertyName = EntityPropertyDescriptors.PreferenceCode.Code.Name;
            BoundPropertyName = EntityPropertyDescriptors.PreferenceCode.Code.Name;
            MaxLength = 3;
            BoundType = typeof(PreferenceCode);
        }
        public override RdbQuery MakeLookupQuery(string value)
        {
            // Starts from the prepared preference code lookup query rather than a query for all
            // rows.
            RdbQuery rdbQuery = PreferenceCodeQueries.PreferenceCodeLookupQuery();
            if (!string.IsNullOrEmpty(BoundPropertyName))
            {
                rdbQuery.AddClause(BoundPropertyName, EntityQueryOp.EQ, value);
            }
            return rdbQuery;
        }
    }

    [DisplayName("Office of Exit")]
    internal class OfficeOfExitLookupDescriptor : LookupDescriptorBase
    {
        public OfficeOfExitLookupDescriptor()
        {
            RegEx = "Alphanumeric8";
            DisplayPropertyName = EntityPropertyDescriptors.EuCustomsOffice.CustomsOfficeReference.Name;
            // Bound and displayed by CustomsOfficeReference, up to eight characters, so the
            // reference appears in both boxes.
            BoundPropertyName = EntityPropertyDescriptors.EuCustomsOffice.CustomsOfficeReference.Name;
            MaxLength = 8;
            BoundType = typeof(EuCustomsOffice);
        }
        public override RdbQuery MakeLookupQuery(string value)
        {
            RdbQuery rdbQuery = EuCustomsOfficeQueries.GetAllEuCustomsOffices();
            if (!string.IsNullOrEmpty(BoundPropertyName))
            {
                rdbQuery.AddClause(BoundPropertyName, EntityQueryOp.EQ, value);
            }
            return rdbQuery;
        }
    }
}
