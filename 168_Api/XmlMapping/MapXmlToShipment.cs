/*
 * Turns a shipment XML request into a Shipment business object, either by building a new one or by
 * loading a stored one through its shipmentReference and writing the document's values over it.
 * MapXmlToBusinessObject parses the text and picks the create or amend path. The resulting
 * shipment then runs its own validation before it is returned. Every helper reports problems by
 * adding to one shared error list held in a field, and callers check that list's count after each
 * step. So the first step that fails leaves the later steps unrun, and the entry method returns
 * null. Elements are matched by local name only, so XML namespaces are ignored, and reference data
 * such as ports, carriers, countries and sheds is fetched through the persistence manager.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Api.XmlMapping
{
	/// <summary>
	/// State for one mapping is kept in fields, and each call to MapXmlToBusinessObject replaces
	/// the manager, container and error list left by the previous call, so an instance carries one
	/// mapping's state at a time.
	/// </summary>
	internal class MapXmlToShipment
	{
		private PersistenceManager m_PersistenceManager;
		private IUnityContainer m_UnityContainer;
		/// <summary>
		/// This is the caller's own list, not a copy: messages added here reach the caller, and any
		/// entry it already held makes every Count &gt; 0 check below trip.
		/// </summary>
		private List<string> m_Errors;

		/// <summary>
		/// Returns the mapped shipment, or null once anything has been added to the error list. For
		/// Create the document must not carry a shipmentReference. For any other mapping type it
		/// must carry one, which AmendExistingShipment checks.
		/// </summary>
		internal CYRETIXBusinessObject MapXmlToBusinessObject(string xml, PersistenceManager persistenceManager, IUnityContainer unityContainer, List<string> errors, ApiMappingType mappingType)
		{
			m_PersistenceManager = persistenceManager;
			m_UnityContainer = unityContainer;
			m_Errors = errors;

			// On failure ParseXml returns null and records the parse message, so the count check
			// below is what keeps a null document away from the queries.
			var xDocument = ParseXml(xml);
			if (m_Errors.Count > 0)
			{
				return null;
			}

			// Takes the text of the first shipmentReference element anywhere in the document, in
			// document order; DefaultIfEmpty(null) makes the result null rather than throwing when
			// there is none.
			var shipmentReference = xDocument.Descendants().Where(element => element.Name.LocalName == "shipmentReference").Select(element => element.Value).DefaultIfEmpty(null).FirstOrDefault();
			if (mappingType == ApiMappingType.Create && !string.IsNullOrEmpty(shipmentReference))
			{
				m_Errors.Add(Properties.Resources.CreateSpecifiedWithShipmentReferenceErrorMessage);
				return null;
			}

			return CreateOrUpdateShipment(mappingType, shipmentReference, xDocument);
		}

		/// <summary>
		/// Any mapping type other than Create takes the amend path. A null or business-object-null
		/// shipment means its error is already in the list. Otherwise the shipment's ValidateThis
		/// results decide: each failure message is copied into the list and the shipment is
		/// discarded.
		/// </summary>
		private CYRETIXBusinessObject CreateOrUpdateShipment(ApiMappingType mappingType, string shipmentReference, XDocument xDocument)
		{
			var shipment = mappingType == ApiMappingType.Create ? CreateNewShipment(xDocument) : AmendExistingShipment(xDocument, shipmentReference);

			if (shipment.IsBusinessObjectNull())
			{
				return null;
			}

			// ToList runs validation once, so the count check and the loop below see the same
			// results.
			var failedValidationResults = shipment.ValidateThis().ToList();
			if (failedValidationResults.Count() == 0)
			{
				return shipment;
			}

			foreach (var failedValidationResult in failedValidationResults)
			{
				m_Errors.Add(failedValidationResult.ErrorMessage);
			}

			return null;
		}

		/// <summary>
		/// Loads the stored shipment by reference and applies the document over it. When no
		/// shipment matches, the error is recorded and the lookup result itself is returned; the
		/// caller's IsBusinessObjectNull check then turns it into a null result.
		/// </summary>
		private Shipment AmendExistingShipment(XDocument xDocument, string shipmentReference)
		{
			if (string.IsNullOrEmpty(shipmentReference))
			{
				m_Errors.Add(Properties.Resources.NoShipmentReferenceSpecifiedWhenUpdateErrorMessage);
				return null;
			}

			var shipment = m_PersistenceManager.GetEntity<Shipment>(ShipmentQueries.GetShipmentByReference(shipmentReference));
			if (shipment.IsBusinessObjectNull())
			{
				m_Errors.Add(string.Format(Properties.Resources.NoShipmentForShipmentReferenceExistsErrorMessage, shipmentReference));
			}
			else
			{
				// The requested type and category are checked before anything is written, so a bad
				// code leaves the loaded shipment unchanged.
				ValidateCategoryAndType(xDocument, shipment);
				if (m_Errors.Count > 0)
				{
					return null;
				}

				// The category is assigned after the other properties, and that assignment still
				// runs when SetProperties has stopped early with errors.
				SetProperties(xDocument, shipment);
				SetShipmentCategory(xDocument, shipment);
			}
			return shipment;
		}

		/// <summary>
		/// The requested type code is only validated here; its value is discarded, and
		/// compatibility is judged against the type already stored on the shipment. For example, a
		/// stored ocean export shipment sent with shipmentType AE and category OM passes: AE is a
		/// known code, and OM suits the stored ocean type.
		/// </summary>
		private void ValidateCategoryAndType(XDocument xDocument, Shipment shipment)
		{
			var requestedShipmentType = GetElementValue(xDocument, "shipmentType");
			GetShipmentType(requestedShipmentType);
			if (m_Errors.Count > 0)
			{
				return;
			}

			var requestedShipmentCategory = GetElementValue(xDocument, "shipmentCategory");
			var shipmentCategory = GetShipmentCategory(requestedShipmentCategory);
			if (m_Errors.Count > 0)
			{
				return;
			}

			CheckShipmentTypeCompatibilityWithCategory(shipment.ShipmentType, shipmentCategory);
		}

		/// <summary>
		/// Each lookup adds its own error before returning null, so the null checks here need no
		/// message. A missing shipmentType or shipmentCategory element gives null, which falls to
		/// the switch default and is reported as invalid.
		/// </summary>
		private Shipment CreateNewShipment(XDocument xDocument)
		{
			var requestedShipmentType = GetElementValue(xDocument, "shipmentType");

			var shipmentType = GetShipmentType(requestedShipmentType);

			if (shipmentType == null)
			{
				return null;
			}

			var requestedShipmentCategory = GetElementValue(xDocument, "shipmentCategory");

			var shipmentCategory = GetShipmentCategory(requestedShipmentCategory);

			if (shipmentCategory == null)
			{
				return null;
			}
			CheckShipmentTypeCompatibilityWithCategory(shipmentType, shipmentCategory);
			if (m_Errors.Count > 0)
			{
				return null;
			}
			// The type is fixed at creation, and SetProperties reads shipment.ShipmentType to
			// choose the air, ocean or road branch, so it must run after this.
			var shipment = Shipment.Create(shipmentType);
			shipment.ShipmentCategory = shipmentCategory;

			SetProperties(xDocument, shipment);

			if (m_Errors.Count != 0)
			{
				return null;
			}

			return shipment;
		}

		/// <summary>
		/// Fills the shipment in a fixed order and returns at the first step that records an error,
		/// leaving later fields as they were. Some fields are assigned with no emptiness check:
		/// Master, GoodsDescription, DeliveryTransportIdentity, and the values inside a present
		/// road, air or ocean element. These become null when their element is absent, which on the
		/// amend path clears stored values. House, MasterUcr, the dates, Packages and GrossWeight
		/// are written only when their element has text.
		/// </summary>
		private void SetProperties(XDocument xDocument, Shipment shipment)
		{
			var origin = GetUnLocationFromXDocument(xDocument, shipment.ShipmentType, "origin");
			// A null origin means either a missing element or a failed lookup; the error count
			// check below tells the two apart.
			if (origin != null)
			{
				shipment.Origin = origin;
			}
			if (m_Errors.Count > 0)
			{
				return;
			}

			var destination = GetUnLocationFromXDocument(xDocument, shipment.ShipmentType, "destination");
			if (destination != null)
			{
				shipment.Destination = destination;
			}
			if (m_Errors.Count > 0)
			{
				return;
			}

			// Only air export takes the air branch. Ocean export and import share the ocean
			// branch, and every other type, road import and export included, falls to the road
			// branch.
			if (shipment.ShipmentType == ShipmentTypeDataRow.AirExport(m_PersistenceManager))
			{
				SetAirSpecificProperties(xDocument, shipment);

				var airWaybill = GetElementValue(xDocument, "master");
				// Dashes are stripped before the length check. For example, 123-45678901 becomes
				// 12345678901, giving prefix 123 and master 45678901. Any other length stores the
				// original text, dashes included, in Master.
				var masterAirWayBill = !string.IsNullOrEmpty(airWaybill) ? airWaybill.Replace("-", string.Empty) : string.Empty;
				if (masterAirWayBill.Length == 11)
				{
					shipment.AirWaybillPrefix = masterAirWayBill.Substring(0, 3);
					shipment.AirWaybillMaster = masterAirWayBill.Substring(3, 8);
				}
				else
				{
					shipment.Master = airWaybill;
				}
			}
			else if (shipment.ShipmentType == ShipmentTypeDataRow.OceanExport(m_PersistenceManager) ||
				shipment.ShipmentType == ShipmentTypeDataRow.OceanImport(m_PersistenceManager))
			{
				SetOceanSpecificProperties(xDocument, shipment);
				shipment.Master = GetElementValue(xDocument, "master");
			}
			else
			{
				SetRoadSpecificProperties(xDocument, shipment);
				shipment.Master = GetElementValue(xDocument, "master");
			}

			if (m_Errors.Count > 0)
			{
				return;
			}

			// Consignor and consignee go through a separate mapper that writes to the same error
			// list.
			SetAccountRelationships(xDocument, shipment);

			if (m_Errors.Count > 0)
			{
				return;
			}

			var ucr = GetElementValue(xDocument, "masterUcr");
			if (!string.IsNullOrEmpty(ucr))
			{
				shipment.MasterUcr = ucr;
			}

			var ucrClosedDateTime = GetElementValue(xDocument, "masterUcrClosedDateTime");
			if (!string.IsNullOrEmpty(ucrClosedDateTime))
			{
				try
				{
					// DateTime.Parse follows the current thread culture, unlike the gross weight
					// below, so the accepted date formats depend on those culture settings.
					shipment.MasterUcrCloseDateTime = DateTime.Parse(ucrClosedDateTime);
				}
				catch (FormatException exception)
				{
					m_Errors.Add(string.Format(Properties.Resources.ErrorSettingMasterUcrCloseOutDateTime, exception.Message));
					return;
				}
			}

			var requestedShipmentDate = GetElementValue(xDocument, "shipmentDate");
			if (!string.IsNullOrEmpty(requestedShipmentDate))
			{
				try
				{
					shipment.ShipmentDate = DateTime.Parse(requestedShipmentDate);
				}
				catch (FormatException exception)
				{
					m_Errors.Add(string.Format(Properties.Resources.ErrorSettingShipmentDate, exception.Message));
					return;
				}
			}

			var house = GetElementValue(xDocument, "house");
			if (!string.IsNullOrEmpty(house))
			{
				shipment.House = house;
			}

			shipment.GoodsDescription = GetElementValue(xDocument, "goodsDescription");

			var packages = GetElementValue(xDocument, "packages");
			if (!string.IsNullOrEmpty(packages))
			{
				try
				{
					// Convert.ToInt32 also uses the current culture. Only FormatException is
					// caught, so a value outside the int range raises OverflowException out of
					// this method.
					shipment.Packages = Convert.ToInt32(packages);
				}
				catch (FormatException exception)
				{
					m_Errors.Add(string.Format(Properties.Resources.ErrorSettingPackagesMessage, exception.Message));
					return;
				}
			}

			var grossWeight = GetElementValue(xDocument, "grossWeight");
			if (!string.IsNullOrEmpty(grossWeight))
			{
				try
				{
					// Invariant culture makes the decimal separator a dot whatever the thread
					// culture, so 12.5 means twelve and a half.
					shipment.GrossWeight = Convert.ToDouble(grossWeight, CultureInfo.InvariantCulture);
				}
				catch (FormatException exception)
				{
					m_Errors.Add(string.Format(Properties.Resources.ErrorSettingGrossWeightMessage, exception.Message));
					return;
				}
			}

			// Delivery details and containers run last and are skipped by any early return above.
			SetDeliveryDetails(xDocument, shipment);

			SetContainers(xDocument, shipment);
		}

		private void SetShipmentCategory(XDocument xDocument, Shipment shipment)
		{
			var requestedShipmentCategory = GetElementValue(xDocument, "shipmentCategory");
			var shipmentCategory = GetShipmentCategory(requestedShipmentCategory);
			shipment.ShipmentCategory = shipmentCategory;
		}


		/// <summary>
		/// Uses the first containers element and adds one container for each containerNumber at any
		/// depth below it, in document order. This method removes no existing containers, so on the
		/// amend path the numbers are added alongside whatever the shipment already holds.
		/// </summary>
		private void SetContainers(XDocument xDocument, Shipment shipment)
		{
			var containersElement = xDocument.Descendants().Where(element => element.Name.LocalName == "containers").DefaultIfEmpty(null).FirstOrDefault();

			if (containersElement == null)
			{
				return;
			}

			var containerNumbers = containersElement.Descendants().Where(element => element.Name.LocalName == "containerNumber").Select(element => element.Value);
			foreach (var containerNumber in containerNumbers)
			{
				var container = shipment.AddContainer();
				container.Number = containerNumber;
			}
		}

		/// <summary>
		/// The vehicle registration is stored in the Voyage property; without a road element
		/// nothing is changed.
		/// </summary>
		private void SetRoadSpecificProperties(XDocument xDocument, Shipment shipment)
		{
			var road = xDocument.Descendants().Where(element => element.Name.LocalName == "road").DefaultIfEmpty(null).FirstOrDefault();

			if (road == null)
			{
				return;
			}

			shipment.Voyage = GetElementValue(road, "vehicleRegistration");
			shipment.TrailerNumber = GetElementValue(road, "trailerNumber");
		}

		/// <summary>
		/// Runs four reference lookups in order and stops at the first that records an error. It
		/// then copies the transport identity and parses the optional delivery date with the
		/// current culture.
		/// </summary>
		private void SetDeliveryDetails(XDocument xDocument, Shipment shipment)
		{
			SetDeliveryDestination(xDocument, shipment);
			if (m_Errors.Count > 0)
			{
				return;
			}

			SetDeliveryTransportCountry(xDocument, shipment);
			if (m_Errors.Count > 0)
			{
				return;
			}

			SetDeliveryTransportMode(xDocument, shipment);
			if (m_Errors.Count > 0)
			{
				return;
			}

			SetDeliveryDestinationShed(xDocument, shipment);
			if (m_Errors.Count > 0)
			{
				return;
			}

			// Assigned even when the element is absent, so a missing element sets it to null.
			shipment.DeliveryTransportIdentity = GetElementValue(xDocument, "deliveryTransportIdentity");

			var deliveryDestinationDate = GetElementValue(xDocument, "deliveryDestinationDate");
			if (string.IsNullOrEmpty(deliveryDestinationDate))
			{
				return;
			}
			try
			{
				shipment.DeliveryDestinationDate = DateTime.Parse(deliveryDestinationDate);
			}
			catch (FormatException exception)
			{
				m_Errors.Add(string.Format(Properties.Resources.ErrorSettingDeliveryDestinationDateMessage, exception.Message));
			}
		}

		/// <summary>
		/// Looks up a shed only when the deliveryDestinationShed element has a shedCode or a
		/// shedLocation. If just one is given, the other goes to the query as null, and an
		/// unmatched pair puts both values in the error.
		/// </summary>
		private void SetDeliveryDestinationShed(XDocument xDocument, Shipment shipment)
		{
			var deliveryDestinationShedElement = xDocument.Descendants().Where(element => element.Name.LocalName == "deliveryDestinationShed").DefaultIfEmpty(null).FirstOrDefault();
			if(deliveryDestinationShedElement == null)
			{
				return;
			}

			var shedCode = deliveryDestinationShedElement.Descendants().Where(element => element.Name.LocalName == "shedCode").Select(element => element.Value).DefaultIfEmpty(null).FirstOrDefault();
			var shedLocation = deliveryDestinationShedElement.Descendants().Where(element => element.Name.LocalName == "shedLocation").Select(element => element.Value).DefaultIfEmpty(null).FirstOrDefault();
			if(string.IsNullOrEmpty(shedCode) && string.IsNullOrEmpty(shedLocation))
			{
				return;
			}

			var shed = m_PersistenceManager.GetEntity<Shed>(ShedQueries.GetShedByCodeAndIataPort(shedCode, shedLocation));
			if(shed.IsBusinessObjectNull())
			{
				m_Errors.Add(string.Format(Properties.Resources.DeliveryDestinationShedCodeAndLocationNotValidMessage, shedCode, shedLocation));
				return;
			}

			shipment.DeliveryDestinationShed = shed;
		}

		/// <summary>
		/// The mode code sits inside a deliveryTransportMode element. A missing element or empty
		/// code leaves the shipment unchanged, while an unknown code is an error.
		/// </summary>
		private void SetDeliveryTransportMode(XDocument xDocument, Shipment shipment)
		{
			var deliveryTransportMode = xDocument.Descendants().Where(element => element.Name.LocalName == "deliveryTransportMode").DefaultIfEmpty(null).FirstOrDefault();
			if (deliveryTransportMode == null)
			{
				return;
			}

			var modeOfTransportCode = deliveryTransportMode.Descendants().Where(element => element.Name.LocalName == "modeOfTransportCode").Select(element => element.Value).DefaultIfEmpty(null).FirstOrDefault();

			if (string.IsNullOrEmpty(modeOfTransportCode))
			{
				return;
			}

			var transportModeCodeInDs = m_PersistenceManager.GetEntity<TransportMode>(TransportModeQueries.GetTransportModeByCode(modeOfTransportCode));
			if (transportModeCodeInDs.IsBusinessObjectNull())
			{
				m_Errors.Add(string.Format(Properties.Resources.DeliveryTransportModeCodeNotValidMessage, modeOfTransportCode));
				return;
			}

			shipment.DeliveryTransportMode = transportModeCodeInDs;
		}

		/// <summary>
		/// Uses the whole text of the deliveryTransportCountry element as an ISO country code; an
		/// unknown code is an error rather than being ignored.
		/// </summary>
		private void SetDeliveryTransportCountry(XDocument xDocument, Shipment shipment)
		{
			var deliveryTransportCountryCode = xDocument.Descendants().Where(element => element.Name.LocalName == "deliveryTransportCountry").Select(element => element.Value).DefaultIfEmpty(null).FirstOrDefault();

			if (string.IsNullOrEmpty(deliveryTransportCountryCode))
			{
				return;
			}

			var countryInDs = m_PersistenceManager.GetEntity<Country>(CountryQueries.GetCountryByIsoCode(deliveryTransportCountryCode));
			if (countryInDs.IsBusinessObjectNull())
			{
				m_Errors.Add(string.Format(Properties.Resources.DeliveryTransportCountryCodeNotValidMessage, deliveryTransportCountryCode));
				return;
			}
			shipment.DeliveryTransportCountry = countryInDs;
		}

		/// <summary>
		/// Only direct children of deliveryDestinationPort are read. Air export expects an
		/// iataPortCode and queries by IATA code. Every other type, road included, expects an
		/// oceanPortCode and queries by UN location code.
		/// </summary>
		private void SetDeliveryDestination(XDocument xDocument, Shipment shipment)
		{
			var deliveryDestinationPortElement = xDocument.Descendants().Where(element => element.Name.LocalName == "deliveryDestinationPort").DefaultIfEmpty(null).FirstOrDefault();
			if (deliveryDestinationPortElement == null)
			{
				return;
			}

			var childElementName = shipment.ShipmentType == ShipmentTypeDataRow.AirExport(m_PersistenceManager) ? "iataPortCode" : "oceanPortCode";
			var deliveryDestinationPort = deliveryDestinationPortElement.Elements().Where(element => element.Name.LocalName == childElementName).Select(element => element.Value).DefaultIfEmpty(null).FirstOrDefault();

			if (string.IsNullOrEmpty(deliveryDestinationPort))
			{
				return;
			}

			var query = shipment.ShipmentType == ShipmentTypeDataRow.AirExport(m_PersistenceManager) ?
				UnLocationQueries.GetUnLocationFromIataPortCode(deliveryDestinationPort) :
				UnLocationQueries.GetUnLocationsByUnLocationCode(deliveryDestinationPort);

			var result = m_PersistenceManager.GetEntity<UnLocation>(query);

			if (result.IsBusinessObjectNull())
			{
				m_Errors.Add(string.Format(Properties.Resources.DeliveryDestinationPortNotValidMessage, deliveryDestinationPort));
				return;
			}

			shipment.DeliveryDestinationUnLocation = result;
		}

		/// <summary>
		/// The account mapper is resolved by name from the Unity container. It gets each party's
		/// element as XML text, plus this mapper's manager, container and error list. The as
		/// Account cast gives null for any other result type, and that null is assigned. Consignor
		/// is mapped before consignee, and an error from the consignor stops before the consignee
		/// is read.
		/// </summary>
		private void SetAccountRelationships(XDocument xDocument, Shipment shipment)
		{
			var mapXmlToBusinessObject = m_UnityContainer.Resolve<IMapXmlToBusinessObject>("mapping:\\XmlToAccountMapper");

			var consignorElement = xDocument.Descendants().Where(element => element.Name.LocalName == "consignor").DefaultIfEmpty(null).FirstOrDefault();
			if (consignorElement != null)
			{
				var consignorResult = mapXmlToBusinessObject.MapXmlToBusinessObject(consignorElement.ToString(), m_PersistenceManager, m_UnityContainer, m_Errors) as Account;
				if (m_Errors.Count > 0)
				{
					return;
				}
				shipment.Consignor = consignorResult;
			}

			var consigneeElement = xDocument.Descendants().Where(element => element.Name.LocalName == "consignee").DefaultIfEmpty(null).FirstOrDefault();
			if (consigneeElement == null)
			{
				return;
			}

			var consigneeResult = mapXmlToBusinessObject.MapXmlToBusinessObject(consigneeElement.ToString(), m_PersistenceManager, m_UnityContainer, m_Errors) as Account;
			if (m_Errors.Count > 0)
			{
				return;
			}
			shipment.Consignee = consigneeResult;
		}

		/// <summary>
		/// The air carrier must already exist: an unknown code is an error, not a new record as it
		/// is for ocean carriers. The flight number is set only after the carrier check passes.
		/// </summary>
		private void SetAirSpecificProperties(XDocument xDocument, Shipment shipment)
		{
			var airElement = xDocument.Descendants().Where(element => element.Name.LocalName == "air").DefaultIfEmpty(null).FirstOrDefault();
			if (airElement == null)
			{
				return;
			}

			SetAirCarrier(airElement, shipment);
			if (m_Errors.Count > 0)
			{
				return;
			}

			shipment.FlightNumber = GetElementValue(airElement, "flightNumber");
		}

		/// <summary>
		/// The carrier is handled first; voyage and vessel are copied from the ocean element only
		/// if the carrier step recorded no error.
		/// </summary>
		private void SetOceanSpecificProperties(XDocument xDocument, Shipment shipment)
		{
			var oceanElement = xDocument.Descendants().Where(element => element.Name.LocalName == "ocean").DefaultIfEmpty(null).FirstOrDefault();
			if (oceanElement == null)
			{
				return;
			}

			SetOceanCarrier(oceanElement, shipment);
			if (m_Errors.Count > 0)
			{
				return;
			}

			shipment.Voyage = GetElementValue(oceanElement, "voyage");

			shipment.Vessel = GetElementValue(oceanElement, "vessel");
		}

		/// <summary>
		/// Resolves the oceanCarrier by its carrierCode and creates a new carrier from the
		/// element's children when the code is unknown.
		/// </summary>
		private void SetOceanCarrier(XContainer xDocument, Shipment shipment)
		{
			var oceanCarrierXml = xDocument.Descendants().Where(element => element.Name.LocalName == "oceanCarrier").DefaultIfEmpty(null).FirstOrDefault();

			if (oceanCarrierXml == null)
			{
				return;
			}

			// Detaching the element from its parent keeps its subtree readable below. It also
			// takes that subtree out of every later Descendants search over the document, such as
			// the GetElementValue calls that follow in SetProperties.
			oceanCarrierXml.Remove();

			var oceanCarrierCode = oceanCarrierXml.Descendants().Where(element => element.Name.LocalName == "carrierCode").Select(element => element.Value).DefaultIfEmpty(null).FirstOrDefault();
			if (string.IsNullOrEmpty(oceanCarrierCode))
			{
				return;
			}

			var oceanCarrier = m_PersistenceManager.GetEntity<OceanCarrier>(OceanCarrierQueries.GetOceanCarrierFromCode(oceanCarrierCode));

			if (oceanCarrier.IsBusinessObjectNull())
			{
				oceanCarrier = CreateNewOceanCarrier(oceanCarrierXml, oceanCarrierCode);
				if (m_Errors.Count > 0)
				{
					return;
				}
			}

			shipment.OceanCarrier = oceanCarrier;
		}

		/// <summary>
		/// Every let clause reads oceanCarrierXml directly rather than the range variable, so each
		/// projected item is identical and First simply takes one of them. The sequence is never
		/// empty, because the caller found a carrierCode below this element, which implies at least
		/// one child. Each field is the first direct child of that name, or an empty string.
		/// </summary>
		private OceanCarrier CreateNewOceanCarrier(XContainer oceanCarrierXml, string oceanCarrierCode)
		{
			var oceanCarrierElements =
				from oceanCarrierElement in oceanCarrierXml.Elements()
				let carrierCode = oceanCarrierXml.Elements().Where(d => d.Name.LocalName == "carrierCode").FirstOrDefault()
				let carrierName = oceanCarrierXml.Elements().Where(d => d.Name.LocalName == "name").FirstOrDefault()
				let street1 = oceanCarrierXml.Elements().Where(d => d.Name.LocalName == "street1").FirstOrDefault()
				let street2 = oceanCarrierXml.Elements().Where(d => d.Name.LocalName == "street2").FirstOrDefault()
				let street3 = oceanCarrierXml.Elements().Where(d => d.Name.LocalName == "street3").FirstOrDefault()
				let city = oceanCarrierXml.Elements().Where(d => d.Name.LocalName == "city").FirstOrDefault()
				let state = oceanCarrierXml.Elements().Where(d => d.Name.LocalName == "county").FirstOrDefault()
				let postCode = oceanCarrierXml.Elements().Where(d => d.Name.LocalName == "postCode").FirstOrDefault()
				let countryCode = oceanCarrierXml.Elements().Where(d => d.Name.LocalName == "countryCode").FirstOrDefault()
				let fax = oceanCarrierXml.Elements().Where(d => d.Name.LocalName == "fax").FirstOrDefault()
				let contactNumber = oceanCarrierXml.Elements().Where(d => d.Name.LocalName == "contactNumber").FirstOrDefault()

				select new
					{
						carrierCode = carrierCode == null ? string.Empty : carrierCode.Value,
						carrierName = carrierName == null ? string.Empty : carrierName.Value,
						street1 = street1 == null ? string.Empty : street1.Value,
						street2 = street2 == null ? string.Empty : street2.Value,
						street3 = street3 == null ? string.Empty : street3.Value,
						city = city == null ? string.Empty : city.Value,
						county = state == null ? string.Empty : state.Value,
						postCode = postCode == null ? string.Empty : postCode.Value,
						countryCode = countryCode == null ? string.Empty : countryCode.Value,
						fax = fax == null ? string.Empty : fax.Value,
						contactNumber = contactNumber == null ? string.Empty : contactNumber.Value,
						isActive = true
					};
			var carrierFromElements = oceanCarrierElements.First();

			// Only the name is required; the code comes from the caller, and the county child
			// fills State.
			if (string.IsNullOrEmpty(carrierFromElements.carrierName))
			{
				m_Errors.Add(string.Format(Properties.Resources.OceanCarrierNameIsMandatoryErrorMessage, oceanCarrierCode));
				return null;
			}

			var result = OceanCarrier.Create(m_PersistenceManager);

			result.Code = oceanCarrierCode;
			result.Name = carrierFromElements.carrierName;
			result.Street1 = carrierFromElements.street1;
			result.Street2 = carrierFromElements.street2;
			result.Street3 = carrierFromElements.street3;
			result.FaxNumber = carrierFromElements.fax;
			result.ContactNumber = carrierFromElements.contactNumber;
			result.City = carrierFromElements.city;
			result.State = carrierFromElements.county;
			result.IsActive = carrierFromElements.isActive;

			// Unlike the other lookups in this class, no error is recorded here when the country
			// code matches nothing.
			var country = m_PersistenceManager.GetEntity<Country>(CountryQueries.GetCountryByIsoCode(carrierFromElements.countryCode));
			result.Country = country;

			return result;
		}

		/// <summary>
		/// Reads the text of the first airCarrier element under the air element as the carrier
		/// code.
		/// </summary>
		private void SetAirCarrier(XContainer xDocument, Shipment shipment)
		{
			var carrierCode = xDocument.Descendants().Where(element => element.Name.LocalName == "airCarrier").Select(element => element.Value).DefaultIfEmpty(null).FirstOrDefault();
			if (string.IsNullOrEmpty(carrierCode))
			{
				return;
			}

			var carrierInDs = m_PersistenceManager.GetEntity<AirCarrier>(AirCarrierQueries.GetAirCarrierFromCode(carrierCode));
			if (carrierInDs.IsBusinessObjectNull())
			{
				m_Errors.Add(string.Format(Properties.Resources.AirCarrierNotValidMessage, carrierCode));
				return;
			}

			shipment.AirCarrier = carrierInDs;
		}

		/// <summary>
		/// Reads the originPort or destinationPort element, whose name is portType with Port
		/// appended. Air export reads only iataPortCode, and ocean types read only oceanPortCode.
		/// Any other type tries iataPortCode first and falls back to oceanPortCode only when that
		/// child is missing or empty. So for a road shipment carrying both, the IATA code decides;
		/// if it matches nothing, the error is recorded and the ocean code is never tried.
		/// </summary>
		private UnLocation GetUnLocationFromXDocument(XDocument xDocument, ShipmentType shipmentType, string portType)
		{
			var portElement = xDocument.Descendants().Where(element => element.Name.LocalName == (portType + "Port")).DefaultIfEmpty(null).FirstOrDefault();

			if (portElement == null)
			{
				return null;
			}

			if (shipmentType == ShipmentTypeDataRow.AirExport(m_PersistenceManager))
			{
				return GetIataPortCode(portElement, portType);
			}

			if (shipmentType == ShipmentTypeDataRow.OceanExport(m_PersistenceManager) ||
				shipmentType == ShipmentTypeDataRow.OceanImport(m_PersistenceManager))
			{
				return GetOceanPortCode(portElement, portType);
			}

			var iataPortCode = GetPortValueFromPortElement(portElement, "iataPortCode");
			if (!string.IsNullOrEmpty(iataPortCode))
			{
				return GetUnLocation(UnLocationQueries.GetUnLocationFromIataPortCode(iataPortCode), iataPortCode, portType);

			}
			var oceanPortCode = GetPortValueFromPortElement(portElement, "oceanPortCode");

			if (string.IsNullOrEmpty(oceanPortCode))
			{
				return null;
			}
			return GetUnLocation(UnLocationQueries.GetUnLocationsByUnLocationCode(oceanPortCode), oceanPortCode, portType);
		}

		private UnLocation GetIataPortCode(XContainer portElement, string portType)
		{
			var iataPortCode = GetPortValueFromPortElement(portElement, "iataPortCode");

			if (string.IsNullOrEmpty(iataPortCode))
			{
				return null;
			}

			return GetUnLocation(UnLocationQueries.GetUnLocationFromIataPortCode(iataPortCode), iataPortCode, portType);
		}

		private UnLocation GetOceanPortCode(XContainer portElement, string portType)
		{
			var oceanPortCode = GetPortValueFromPortElement(portElement, "oceanPortCode");

			if (string.IsNullOrEmpty(oceanPortCode))
			{
				return null;
			}

			return GetUnLocation(UnLocationQueries.GetUnLocationsByUnLocationCode(oceanPortCode), oceanPortCode, portType);
		}

		/// <summary>
		/// Despite the parameter name, portType is the child element name to read. Only direct
		/// children are searched, and null means there is no such child.
		/// </summary>
		private string GetPortValueFromPortElement(XContainer portElement, string portType)
		{
			var portValue = portElement.Elements().Where(element => element.Name.LocalName == portType).Select(element => element.Value).DefaultIfEmpty(null).FirstOrDefault();

			return portValue;
		}

		/// <summary>
		/// When the query finds nothing, records a plain-text error such as origin ABC is not
		/// valid. An empty code returns null with no error.
		/// </summary>
		private UnLocation GetUnLocation(RdbQuery query, string port, string portType)
		{
			if (string.IsNullOrEmpty(port))
			{
				return null;
			}
			var unLocation = m_PersistenceManager.GetEntity<UnLocation>(query);

			if (unLocation.IsBusinessObjectNull())
			{
				m_Errors.Add(string.Format("{0} {1} is not valid", portType, port));
				return null;
			}

			return unLocation;
		}

		/// <summary>
		/// Returns the joined text of the first element with this local name anywhere below the
		/// container, in document order, or null when there is none. Because the whole tree is
		/// searched, a same-named element in another section that comes earlier in the document is
		/// the one read.
		/// </summary>
		private string GetElementValue(XContainer xDocument, string elementName)
		{
			return xDocument.Descendants().Where(element => element.Name.LocalName == elementName).Select(element => element.Value).DefaultIfEmpty(null).FirstOrDefault();
		}

		/// <summary>
		/// Codes match case-sensitively. A null code from a missing element, or any unlisted code,
		/// records an error and returns null. No code maps to an air import type.
		/// </summary>
		private ShipmentType GetShipmentType(string requestedshipmentType)
		{
			switch (requestedshipmentType)
			{
				case "OI":
					return ShipmentTypeDataRow.OceanImport(m_PersistenceManager);
				case "AE":
					return ShipmentTypeDataRow.AirExport(m_PersistenceManager);
				case "OE":
					return ShipmentTypeDataRow.OceanExport(m_PersistenceManager);
				case "RI":
					return ShipmentTypeDataRow.RoadImport(m_PersistenceManager);
				case "RE":
					return ShipmentTypeDataRow.RoadExport(m_PersistenceManager);
				default:
					m_Errors.Add(string.Format(Properties.Resources.ShipmentTypeInvalidMessage, requestedshipmentType));
					return null;
			}
		}

		/// <summary>
		/// AB, AH, CAH and BBH are the air categories, OM and OH the ocean ones, and RM and RH the
		/// road ones, as CheckShipmentTypeCompatibilityWithCategory enforces. A null or unknown
		/// code records an error.
		/// </summary>
		private ShipmentCategory GetShipmentCategory(string requestedCategory)
		{
			switch (requestedCategory)
			{
				case "AB":
					return ShipmentCategoryDataRow.BasicAirwayBill(m_PersistenceManager);
				case "AH":
					return ShipmentCategoryDataRow.HouseAirwayBill(m_PersistenceManager);
				case "CAH":
					return ShipmentCategoryDataRow.CoLoadHouseAirwayBill(m_PersistenceManager);
				case "BBH":
					return ShipmentCategoryDataRow.BackToBackHouseAirwayBill(m_PersistenceManager);
				case "OM":
					return ShipmentCategoryDataRow.MasterBillOfLading(m_PersistenceManager);
				case "OH":
					return ShipmentCategoryDataRow.HouseBillOfLading(m_PersistenceManager);
				case "RM":
					return ShipmentCategoryDataRow.Master(m_PersistenceManager);
				case "RH":
					return ShipmentCategoryDataRow.House(m_PersistenceManager);
				default:
					m_Errors.Add(string.Format(Properties.Resources.ShipmentCategoryInvalidMessage, requestedCategory));
					return null;
			}
		}

		/// <summary>
		/// Each family of types accepts only its own categories; for example, road export with
		/// category OH records the road incompatibility message. A type outside the ocean, road and
		/// air export checks records an unexpected-type error.
		/// </summary>
		private void CheckShipmentTypeCompatibilityWithCategory(ShipmentType currentType, ShipmentCategory requestedCategory)
		{
			if (currentType == ShipmentTypeDataRow.OceanExport(m_PersistenceManager) || currentType == ShipmentTypeDataRow.OceanImport(m_PersistenceManager))
			{
				if (!IsShipmentCategoryAllowedForShipmentType(requestedCategory, ShipmentCategoryDataRow.MasterBillOfLading(m_PersistenceManager), ShipmentCategoryDataRow.HouseBillOfLading(m_PersistenceManager)))
				{
					m_Errors.Add(string.Format(Properties.Resources.ShipmentCategoryNotCompatibleMessage, "ocean"));
				}
				return;
			}
			if (currentType == ShipmentTypeDataRow.RoadExport(m_PersistenceManager) || currentType == ShipmentTypeDataRow.RoadImport(m_PersistenceManager))
			{
				if (!IsShipmentCategoryAllowedForShipmentType(requestedCategory, ShipmentCategoryDataRow.Master(m_PersistenceManager), ShipmentCategoryDataRow.House(m_PersistenceManager)))
				{
					m_Errors.Add(string.Format(Properties.Resources.ShipmentCategoryNotCompatibleMessage, "road"));
				}
				return;
			}
			if (currentType == ShipmentTypeDataRow.AirExport(m_PersistenceManager))
			{
				if (!IsShipmentCategoryAllowedForShipmentType(
					requestedCategory,
					ShipmentCategoryDataRow.BasicAirwayBill(m_PersistenceManager),
					ShipmentCategoryDataRow.HouseAirwayBill(m_PersistenceManager),
					ShipmentCategoryDataRow.BackToBackHouseAirwayBill(m_PersistenceManager),
					ShipmentCategoryDataRow.CoLoadHouseAirwayBill(m_PersistenceManager)))
				{
					m_Errors.Add(string.Format(Properties.Resources.ShipmentCategoryNotCompatibleMessage, "air"));
				}
				return;
			}

			m_Errors.Add(string.Format("Unexpected Shipment Type of {0}", currentType));
		}

		/// <summary>
		/// params lets each caller list its allowed categories inline, and membership uses the
		/// default equality of ShipmentCategory.
		/// </summary>
		private bool IsShipmentCategoryAllowedForShipmentType(ShipmentCategory requestedCategory, params ShipmentCategory[] allowedCategories)
		{
			return allowedCategories.Contains(requestedCategory);
		}

		/// <summary>
		/// Catches every exception, including the one XDocument.Parse raises for null input, and
		/// turns it into an error entry. Because failure yields null, callers must check the error
		/// count before using the result.
		/// </summary>
		private XDocument ParseXml(string xml)
		{
			XDocument result = null;
			try
			{
				result = XDocument.Parse(xml);
			}
			catch (Exception exception)
			{
				m_Errors.Add(string.Format(Properties.Resources.FailedToParseXmlErrorMessage, exception.Message));
			}
			return result;
		}
	}
}
