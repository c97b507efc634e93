/*
 * Converts an air waybill header entity into a flat data contract (ToData) and converts that
 * contract back into a nested header DTO (ToDto), as extension methods. ToData flattens the
 * shipper, charges, rating detail, routing, signature and special handling sub-objects into one
 * object. ValueInjecter's InjectFrom copies properties whose names match, and explicit assignments
 * cover the renamed ones. The fixed numbered charge and rating slots become lists that carry
 * display orders. ToDto reverses this: it rebuilds the sub-objects, puts list items back into
 * numbered slots by display order through reflection, and fills unused slots with empty instances.
 * Both directions use the lookup service to turn the status description into its id and back.
 */
namespace CYRETIX.Sequoia.TransportationService.Model
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
	using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
	using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
	using CYRETIX.Sequoia.DataProvider.Contracts.Model;
	using CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto;
	using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
	using Omu.ValueInjecter;


	/// <summary>
	/// Provides extension methods for mapping between the domain entities and the
	/// Manage Air Waybill data contract.
	/// </summary>
	public static class AirWaybillExtensions
	{
		/// <summary>
		/// Builds a data contract from a supplied air waybill.
		/// </summary>
		/// <param name="airWaybill"> The air waybill to map to a data contract. </param>
		/// <param name="lookupService"> The lookup service.</param>
		/// <returns> An instance of <see cref="IAirWaybillData"/>. </returns>
		public static IAirWaybillData ToData(this IAirWaybillHeader airWaybill, ISequoiaEntityLookupService lookupService)
		{
			// Builds the flat contract in stages; every later InjectFrom overwrites any same-named
			// property already set, so the order of the blocks below decides which source wins.
			IAirWaybillData data = new AirWaybillData();

			data.InjectFrom(airWaybill);
			// Id and AirWaybillType are set after the injection because the target names and types
			// differ from the entity's (AirWaybillId, and an int instead of the enum).
			data.AirWaybillId = airWaybill.Id;
			data.AirWaybillType = (int)airWaybill.AirWaybillType;
			if (!string.IsNullOrEmpty(airWaybill.AwbStatus))
			{
				// The entity holds the status as a description, so it is resolved to its lookup id
				// by description; when nothing matches, AirWaybillStatusId is left at its default.
				var awbStatus = lookupService.GetSingleLookup<IAirWaybillStatusLookup>("Description = '{0}'", airWaybill.AwbStatus);
				if (awbStatus != null)
				{
					data.AirWaybillStatusId = awbStatus.Id;
				}
			}

			if (airWaybill.Shipper != null)
			{
				data.ShipperAddress = airWaybill.Shipper.FreeText;
			}
			if (airWaybill.Consignee != null)
			{
				data.ConsigneeAddress = airWaybill.Consignee.FreeText;
			}

			if (airWaybill.Charges != null)
			{
				// MapOtherCharges keeps only the non-empty charge slots; the loop then stamps each
				// kept line with the waybill id so it links back to its parent.
				data.OtherCharges = MapOtherCharges(airWaybill.Charges);
				data.InjectFrom(airWaybill.Charges);
				foreach (IAirWaybillOtherChargeData charge in data.OtherCharges)
				{
					charge.AirWaybillId = airWaybill.Id;
				}
			}

			if (airWaybill.RatingDetail != null)
			{
				// The rating totals are renamed with a RatingLines prefix on the contract, so
				// ValueInjecter cannot match them and they are copied by hand.
				data.RatingLines = MapRatingLines(airWaybill.RatingDetail);
				data.RatingLinesTotalPieces = airWaybill.RatingDetail.TotalPieces;
				data.RatingLinesTotalGrossWeight = airWaybill.RatingDetail.TotalGrossWeight;
				data.RatingLinesTotalValue = airWaybill.RatingDetail.TotalRateLineTotal;
				data.RatingLinesFreeText = airWaybill.RatingDetail.FreeText;
				foreach (IAirWaybillRatingLineData rating in data.RatingLines)
				{
					rating.AirWaybillId = airWaybill.Id;
				}
			}

			if (airWaybill.AccountingInformation != null)
			{
				data.AccountingInformation = airWaybill.AccountingInformation.FreeText;
			}

			if (airWaybill.HandlingInformation != null)
			{
				data.HandlingInformation = airWaybill.HandlingInformation.FreeText;
			}

			if (airWaybill.Routing != null)
			{
				// MapRoutingInformation writes straight into data instead of returning a new
				// object.
				MapRoutingInformation(airWaybill.Routing, data);
			}

			if (airWaybill.SignatureDetails != null)
			{
				// The signature's generic Date and FreeText are copied by hand into ExecutedOnDate
				// and ShippersCertification after the name-matched injection.
				data.InjectFrom(airWaybill.SignatureDetails);
				data.ExecutedOnDate = airWaybill.SignatureDetails.Date;
				data.ShippersCertification = airWaybill.SignatureDetails.FreeText;
			}

			if (airWaybill.SpecialHandling != null)
			{
				data.InjectFrom(airWaybill.SpecialHandling);
			}

			// Only house waybills carry FWB details; every other type returns here with
			// FwbInformation left null, and ToDto then builds empty FWB parts.
			if (airWaybill.AirWaybillType != Common.Domain.Enum.AirWaybillType.House)
			{
				return data;
			}

			if (airWaybill.FwbData != null)
			{
				data.FwbInformation = MapFwbData(airWaybill);
			}

			// A status can exist without FWB data, in which case an otherwise empty FWB
			// information object is created just to hold the status id.
			if (airWaybill.FwbStatus != null)
			{
				if (data.FwbInformation == null)
				{
					data.FwbInformation = new AirWaybillFwbInformationData();
				}

				data.FwbInformation.FwbStatusId = airWaybill.FwbStatus.Id;
			}

			return data;
		}

		/// <summary>
		/// Maps the FWB Data to FwbInforamtion
		/// </summary>
		/// <param name="airWaybill">The AwbExtend</param>
		/// <returns>AirwaybillFwbInforamation</returns>
		private static IAirWaybillFwbInformationData MapFwbData(IAirWaybillHeader airWaybill)
		{
			// Called only after ToData has checked that FwbData is not null, so FwbData is
			// dereferenced freely here while each optional part is checked on its own.
			IAirWaybillFwbInformationData airWaybillFwbData = new AirWaybillFwbInformationData();

			airWaybillFwbData.AirWaybillFwbInformationId = airWaybill.FwbData.Id;

			if (airWaybill.FwbData.AlsoNotifyFwbData != null)
			{
				airWaybillFwbData.AlsoNotifyFwbAddress = GetFwbAddressData(airWaybill.FwbData.AlsoNotifyFwbData);
			}

			if (airWaybill.Shipper != null)
			{
				// The shipper and consignee FWB addresses come from the party objects rather than
				// from FwbData, so they depend on those parties being present.
				airWaybillFwbData.ShipperFwbAddress = GetFwbAddressData(airWaybill.Shipper.FwbData);
			}

			if (airWaybill.Consignee != null)
			{
				airWaybillFwbData.ConsigneeFwbAddress = GetFwbAddressData(airWaybill.Consignee.FwbData);
			}
			
			if (airWaybill.FwbData.AccountingInformationFwbData != null)
			{
				airWaybillFwbData.AccountingInformation1 = airWaybill.FwbData.AccountingInformationFwbData.Information1;
				airWaybillFwbData.AccountingInformation2 = airWaybill.FwbData.AccountingInformationFwbData.Information2;
				airWaybillFwbData.AccountingInformation3 = airWaybill.FwbData.AccountingInformationFwbData.Information3;
				airWaybillFwbData.AccountingInformationCode1 = airWaybill.FwbData.AccountingInformationFwbData.Code1;
				airWaybillFwbData.AccountingInformationCode2 = airWaybill.FwbData.AccountingInformationFwbData.Code2;
				airWaybillFwbData.AccountingInformationCode3 = airWaybill.FwbData.AccountingInformationFwbData.Code3;
			}

			if (airWaybill.FwbData.SpecialServiceRequestFwbData != null)
			{
				airWaybillFwbData.SpecialServiceRequest1 = airWaybill.FwbData.SpecialServiceRequestFwbData.FreeText1;
				airWaybillFwbData.SpecialServiceRequest2 = airWaybill.FwbData.SpecialServiceRequestFwbData.FreeText2;
				airWaybillFwbData.SpecialServiceRequest3 = airWaybill.FwbData.SpecialServiceRequestFwbData.FreeText3;
			}

			if (airWaybill.FwbData.OtherServiceInformationFwbData != null)
			{
				airWaybillFwbData.OtherServiceInformation1 = airWaybill.FwbData.OtherServiceInformationFwbData.FreeText1;
				airWaybillFwbData.OtherServiceInformation2 = airWaybill.FwbData.OtherServiceInformationFwbData.FreeText2;
				airWaybillFwbData.OtherServiceInformation3 = airWaybill.FwbData.OtherServiceInformationFwbData.FreeText3;
			}

			return airWaybillFwbData;
		}

		/// <summary>
		/// Gets the Fwb Address
		/// </summary>
		/// <param name="fwbAddress">The IFwbAddress</param>
		/// <returns>A IAirWaybillFwbAddressData object</returns>
		private static IAirWaybillFwbAddressData GetFwbAddressData(IFwbAddress fwbAddress)
		{
			// Copies the name-matched fields, then maps Id, Contact and Number to the differently
			// named contract properties; GetFwbAddressDto performs the inverse mapping.
			IAirWaybillFwbAddressData addressData = new AirWaybillFwbAddressData();

			addressData.InjectFrom(fwbAddress);
			addressData.AirWaybillFwbAddressId = fwbAddress.Id;
			addressData.ContactIdentifer = fwbAddress.Contact;
			addressData.ContactNumber = fwbAddress.Number;

			return addressData;
		}

		/// <summary>
		/// Maps the contract routing information in to the data model.
		/// </summary>
		/// <param name="routing">The routing model.</param>
		/// <param name="data">The data contract.</param>
		private static void MapRoutingInformation(IRouting routing, IAirWaybillData data)
		{
			// Copies the name-matched routing fields; the five indicators and declaration flags
			// have different names on the contract and are assigned one by one.
			data.InjectFrom(routing);
			data.WeightValuationPrepaidCollectIndicator = routing.WeightValuationIndicator;
			data.OtherChargesPrepaidCollectIndicator = routing.OtherChargesIndicator;
			data.NoValueForCarriageDeclared = routing.NoValueDeclared;
			data.NoValueForCustomsDeclared = routing.NoCustomsValue;
			data.NoAmountOfInsuranceDeclared = routing.NoInsuranceValue;
		}

		/// <summary>
		/// Maps the rating lines.
		/// </summary>
		/// <param name="ratingDetail">The rating details.</param>
		/// <returns>A collection of data contract rating lines.</returns>
		private static IList<IAirWaybillRatingLineData> MapRatingLines(IRatingDetail ratingDetail)
		{
			IList<IAirWaybillRatingLineData> lines = new List<IAirWaybillRatingLineData>();

			// Gathers the eleven fixed rating slots into an array so they can be walked in slot
			// order.
			IRatingDetailLine[] ratings =
			{
				ratingDetail.RatingDetail1,
				ratingDetail.RatingDetail2,
				ratingDetail.RatingDetail3,
				ratingDetail.RatingDetail4,
				ratingDetail.RatingDetail5,
				ratingDetail.RatingDetail6,
				ratingDetail.RatingDetail7,
				ratingDetail.RatingDetail8,
				ratingDetail.RatingDetail9,
				ratingDetail.RatingDetail10,
				ratingDetail.RatingDetail11
			};

			// Display order counts only the lines that are kept, so kept lines are renumbered
			// without gaps: slots 1 and 3 filled with slot 2 empty give orders 1 and 2.
			int displayOrder = 1;
			for (int index = 0; index < ratings.Count(); index++)
			{
				if (ratings[index] != null)
				{
					// The nested checks skip a slot only when every listed field is unset or
					// empty; a single value in any of them keeps the line.
					if (!ratings[index].ChargableWeight.HasValue)
					{
						if (!ratings[index].Charge.HasValue && string.IsNullOrEmpty(ratings[index].Commodity))
						{
							if (!ratings[index].GrossWeight.HasValue && string.IsNullOrEmpty(ratings[index].Pieces))
							{
								if (!ratings[index].RatePerKilo.HasValue && 
									!ratings[index].Total.HasValue && string.IsNullOrEmpty(ratings[index].UnitOfMeasure) && 
									string.IsNullOrEmpty(ratings[index].WeightClassCode))
								{
									continue;
								}
							}
						}
					}
					// The post-increment passes the current order and then advances it for the
					// next kept line.
					lines.Add(CreateRatingLineData(ratings[index], displayOrder++));
				}
			}

			return lines;
		}

		/// <summary>
		/// Creates the rating line data.
		/// </summary>
		/// <param name="ratingDetail">The rating detail.</param>
		/// <param name="displayOrder">The display order.</param>
		/// <returns>The expected data.</returns>
		private static IAirWaybillRatingLineData CreateRatingLineData(IRatingDetailLine ratingDetail, int displayOrder)
		{
			IAirWaybillRatingLineData lineData = new AirWaybillRatingLineData();
			// Name-matched copy of the line's fields; the Id and the computed display order are
			// set afterwards because they have no same-named source.
			lineData.InjectFrom(ratingDetail);
			lineData.AirWaybillRatingLineId = ratingDetail.Id;
			lineData.DisplayOrder = displayOrder;
			return lineData;
		}

		/// <summary>
		/// Maps the other charges.
		/// </summary>
		/// <param name="charges">The charges.</param>
		/// <returns>A collection of data contract other charges.</returns>
		private static IList<IAirWaybillOtherChargeData> MapOtherCharges(ICharges charges)
		{
			// Gathers the eight fixed other-charge slots so they can be walked in slot order.
			IOtherCharge[] otherCharges =
			{
				charges.OtherCharge1,
				charges.OtherCharge2,
				charges.OtherCharge3,
				charges.OtherCharge4,
				charges.OtherCharge5,
				charges.OtherCharge6,
				charges.OtherCharge7,
				charges.OtherCharge8,
			};

			IList<IAirWaybillOtherChargeData> lines = new List<IAirWaybillOtherChargeData>();

			for (int index = 0; index < otherCharges.Count(); index++)
			{
				if (otherCharges[index] != null)
				{
					// the following skips over charges without data, as they are empty charges from the xml and not real charges.
					if (!otherCharges[index].Amount.HasValue && string.IsNullOrEmpty(otherCharges[index].Description) && string.IsNullOrEmpty(otherCharges[index].Due) && string.IsNullOrEmpty(otherCharges[index].Iata) && !otherCharges[index].PerKilogram.HasValue)
					{
						continue;
					}
				
					// Unlike rating lines, charges keep their slot position as display order
					// (index + 1), so charges filled in slots 1 and 3 get orders 1 and 3 and
					// return to the same slots in ToDto.
					lines.Add(CreateOtherChargeData(otherCharges[index], index + 1));
				}
			}

			return lines;
		}

		/// <summary>
		/// Creates the other charge data.
		/// </summary>
		/// <param name="otherCharge">The other charge.</param>
		/// <param name="displayOrder">The display order.</param>
		/// <returns>The expected data.</returns>
		private static IAirWaybillOtherChargeData CreateOtherChargeData(IOtherCharge otherCharge, int displayOrder)
		{
			IAirWaybillOtherChargeData lineData = new AirWaybillOtherChargeData();
			lineData.InjectFrom(otherCharge);
			// Due is reduced to its first letter in upper case, e.g. "agent" becomes "A";
			// CreateChargesDto expands the letter again.
			if (!string.IsNullOrEmpty(lineData.Due))
			{
				lineData.Due = lineData.Due.Substring(0, 1).ToUpper();
			}

			lineData.AirWaybillOtherChargeId = otherCharge.Id;
			lineData.DisplayOrder = displayOrder;
			return lineData;
		}

		/// <summary>
		/// Builds a dto from a supplied data.
		/// </summary>
		/// <param name="data"> The <see cref="IAirWaybillData"/>. </param>
		/// <param name="lookupService"> The lookup service.</param>
		/// <returns> An instance of <see cref="AirWaybillHeaderDto"/>. </returns>
		public static AirWaybillHeaderDto ToDto(this IAirWaybillData data, ISequoiaEntityLookupService lookupService)
		{
			// Starts from a name-matched copy of the flat contract, then rebuilds each nested
			// part; the separate Create methods each inject from the same data object.
			AirWaybillHeaderDto airWaybillHeader = new AirWaybillHeaderDto();

			airWaybillHeader.InjectFrom(data);
			// Guid.Empty means no status was resolved in ToData, so no lookup is made and
			// AwbStatus keeps whatever the injection left.
			if (data.AirWaybillStatusId != System.Guid.Empty)
			{
				var awbStatus = lookupService.GetSingleLookup<IAirWaybillStatusLookup>("Id = '{0}'", data.AirWaybillStatusId);
				if (awbStatus != null)
				{
					airWaybillHeader.AwbStatus = awbStatus.Description;
				}
			}

			// Shipper and Consignee are always created here, so CreateFwbDataDto can attach FWB
			// addresses to them without null checks.
			airWaybillHeader.Shipper = new AirWaybillAddressDto
			{
				FreeText = data.ShipperAddress
			};

			airWaybillHeader.Consignee = new AirWaybillAddressDto
			{
				FreeText = data.ConsigneeAddress
			};

			// Accounting and handling information always get an empty FwbDataApplicable object
			// rather than a null one.
			airWaybillHeader.AccountingInformation = new AccountingInformationDto
													 {
														 FreeText = data.AccountingInformation,
														 FwbDataApplicable = new FwbDataApplicableDto()
													 };

			airWaybillHeader.HandlingInformation = new HandlingInformationDto
												   {
													   FreeText = data.HandlingInformation,
													   FwbDataApplicable = new FwbDataApplicableDto()
												   };

			// An FWB status is looked up only when FWB information exists with a non-empty status
			// id; a failed lookup leaves FwbStatus unset.
			if (data.FwbInformation != null && data.FwbInformation.FwbStatusId != System.Guid.Empty)
			{
                var status = lookupService.GetSingleLookup<IFwbStatusLookup>("Id = '{0}'", data.FwbInformation.FwbStatusId);
				if (status != null)
				{
					airWaybillHeader.FwbStatus = FwbStatusLookupDtoMapper.ToDto(status);
				}
			}

			airWaybillHeader.Routing = CreateRoutingDto(data);
			airWaybillHeader.SpecialHandling = CreateSpecialHandlingDto(data);
			airWaybillHeader.RatingDetail = CreateRatingDetailDto(data);
			airWaybillHeader.Charges = CreateChargesDto(data);
			airWaybillHeader.SignatureDetails = CreateSignatureDetailDto(data);
			// Must run after Shipper and Consignee are assigned above, because it writes their
			// FwbAddressData as a side effect besides returning the FWB data.
			airWaybillHeader.FwbData = CreateFwbDataDto(data, airWaybillHeader);

			return airWaybillHeader;
		}

		/// <summary>
		/// Create an AwbExtendFwbData object
		/// </summary>
		/// <param name="data">The data values</param>
		/// <param name="dto">The awbData to map dto values back into</param>
		/// <returns>An awbfwbdataDto</returns>
		private static AirWaybillFwbDataDto CreateFwbDataDto(IAirWaybillData data, AirWaybillHeaderDto dto)
		{
			// With FWB information, each part is rebuilt from the flat fields; without it, empty
			// objects are created so callers find no null nested parts, and the shipper and
			// consignee addresses stay unset.
			AirWaybillFwbDataDto fwbData = new AirWaybillFwbDataDto();

			if (data.FwbInformation != null)
			{
				fwbData.AirWaybillFwbDataId = data.FwbInformation.AirWaybillFwbInformationId;

				if (data.FwbInformation.AlsoNotifyFwbAddress != null)
				{
					fwbData.AlsoNotifyFwbData = GetFwbAddressDto(data.FwbInformation.AlsoNotifyFwbAddress);
				}

				if (data.FwbInformation.ShipperFwbAddress != null)
				{
					dto.Shipper.FwbAddressData = GetFwbAddressDto(data.FwbInformation.ShipperFwbAddress);
				}

				if (data.FwbInformation.ConsigneeFwbAddress != null)
				{
					dto.Consignee.FwbAddressData = GetFwbAddressDto(data.FwbInformation.ConsigneeFwbAddress);
				}

				fwbData.AccountingInformationFwbData = new FwbAccountingInformationDto
				{
					Information1 = data.FwbInformation.AccountingInformation1, 
					Information2 = data.FwbInformation.AccountingInformation2, 
					Information3 = data.FwbInformation.AccountingInformation3, 
					Code1 = data.FwbInformation.AccountingInformationCode1, 
					Code2 = data.FwbInformation.AccountingInformationCode2, 
					Code3 = data.FwbInformation.AccountingInformationCode3
				};
				fwbData.SpecialServiceRequestFwbData = new FwbFreeTextDto
				{
					FreeText1 = data.FwbInformation.SpecialServiceRequest1, 
					FreeText2 = data.FwbInformation.SpecialServiceRequest2, 
					FreeText3 = data.FwbInformation.SpecialServiceRequest3
				};

				fwbData.OtherServiceInformationFwbData = new FwbFreeTextDto
				{
					FreeText1 = data.FwbInformation.OtherServiceInformation1, 
					FreeText2 = data.FwbInformation.OtherServiceInformation2, 
					FreeText3 = data.FwbInformation.OtherServiceInformation3
				};
			}
			else
			{
				fwbData.AccountingInformationFwbData = new FwbAccountingInformationDto();
				fwbData.AlsoNotifyFwbData = new FwbAddressDto();
				fwbData.OtherServiceInformationFwbData = new FwbFreeTextDto();
				fwbData.SpecialServiceRequestFwbData = new FwbFreeTextDto();
			}

			return fwbData;
		}

		/// <summary>
		/// Gets the Dto for an FwbAddress
		/// </summary>
		/// <param name="alsoNotifyFwbAddress">The FwbAddressData</param>
		/// <returns>An AwbFwbAddressDto</returns>
		private static FwbAddressDto GetFwbAddressDto(IAirWaybillFwbAddressData alsoNotifyFwbAddress)
		{
			// Inverse of GetFwbAddressData: name-matched copy plus the three renamed fields mapped
			// back to FwbAddressId, Contact and Number.
			FwbAddressDto fwbAddress = new FwbAddressDto();

			fwbAddress.InjectFrom(alsoNotifyFwbAddress);
			fwbAddress.FwbAddressId = alsoNotifyFwbAddress.AirWaybillFwbAddressId;
			fwbAddress.Contact = alsoNotifyFwbAddress.ContactIdentifer;
			fwbAddress.Number = alsoNotifyFwbAddress.ContactNumber;

			return fwbAddress;
		}

		/// <summary>
		/// Creates a <see cref="SignatureDetailDto"/>.
		/// </summary>
		/// <param name="data"> The <see cref="IAirWaybillData"/>. </param>
		/// <returns> An instance of <see cref="SignatureDetailDto"/>. </returns>
		private static SignatureDetailDto CreateSignatureDetailDto(IAirWaybillData data)
		{
			SignatureDetailDto detailDto = new SignatureDetailDto();
			// Name-matched fields come across by injection; ExecutedOnDate and
			// ShippersCertification are renamed back to Date and FreeText.
			detailDto.InjectFrom(data);
			detailDto.Date = data.ExecutedOnDate;
			detailDto.FreeText = data.ShippersCertification;
			return detailDto;
		}

		/// <summary>
		/// Creates a <see cref="ChargesDto"/>.
		/// </summary>
		/// <param name="data"> The <see cref="IAirWaybillData"/>. </param>
		/// <returns> An instance of <see cref="ChargesDto"/>. </returns>
		private static ChargesDto CreateChargesDto(IAirWaybillData data)
		{
			ChargesDto chargesDto = new ChargesDto();
			// Injects the charge totals and any other same-named fields from the flat contract
			// before the individual charges are placed.
			chargesDto.InjectFrom(data);
			if (data.OtherCharges != null)
			{
				foreach (IAirWaybillOtherChargeData otherCharge in data.OtherCharges)
				{
					OtherChargeDto otherChargeDto = new OtherChargeDto();
					otherChargeDto.InjectFrom(otherCharge);
					otherChargeDto.OtherChargeId = otherCharge.AirWaybillOtherChargeId;
					// Expands the single letter stored by CreateOtherChargeData: a value starting
					// with A or a becomes "AGENT", with C or c becomes "CARRIER", and anything
					// else becomes null.
					if (!string.IsNullOrEmpty(otherChargeDto.Due))
					{
						if (otherChargeDto.Due.StartsWith("A", StringComparison.InvariantCultureIgnoreCase))
						{
							otherChargeDto.Due = "AGENT";
						}
						else if (otherChargeDto.Due.StartsWith("C", StringComparison.InvariantCultureIgnoreCase))
						{
							otherChargeDto.Due = "CARRIER";
						}
						else
						{
							otherChargeDto.Due = null;
						}
					}

					// The target property is chosen by display order, e.g. DisplayOrder 3 sets
					// OtherCharge3; the order must be between 1 and 8, since GetProperty returns
					// null for a name with no matching property.
					chargesDto.GetType().GetProperty(string.Format("OtherCharge{0}", otherCharge.DisplayOrder)).SetValue(chargesDto, otherChargeDto, null);
				}
			}

			// Each slot left unfilled after placement gets an empty charge DTO, so all eight
			// OtherChargeN properties are non-null on return.
			if (chargesDto.OtherCharge1 == null)
			{
				chargesDto.OtherCharge1 = new OtherChargeDto();
			}

			if (chargesDto.OtherCharge2 == null)
			{
				chargesDto.OtherCharge2 = new OtherChargeDto();
			}

			if (chargesDto.OtherCharge3 == null)
			{
				chargesDto.OtherCharge3 = new OtherChargeDto();
			}

			if (chargesDto.OtherCharge4 == null)
			{
				chargesDto.OtherCharge4 = new OtherChargeDto();
			}

			if (chargesDto.OtherCharge5 == null)
			{
				chargesDto.OtherCharge5 = new OtherChargeDto();
			}

			if (chargesDto.OtherCharge6 == null)
			{
				chargesDto.OtherCharge6 = new OtherChargeDto();
			}

			if (chargesDto.OtherCharge7 == null)
			{
				chargesDto.OtherCharge7 = new OtherChargeDto();
			}

			if (chargesDto.OtherCharge8 == null)
			{
				chargesDto.OtherCharge8 = new OtherChargeDto();
			}

			return chargesDto;
		}

		/// <summary>
		/// Creates a <see cref="RoutingDto"/> from a data object
		/// </summary>
		/// <param name="data"></param>
		/// <returns></returns>
		private static RoutingDto CreateRoutingDto(IAirWaybillData data)
		{
			var routingDto = new RoutingDto();
			// Inverse of MapRoutingInformation: the name-matched copy is followed by the five
			// renamed indicator and declaration fields.
			routingDto.InjectFrom(data);
			routingDto.WeightValuationIndicator = data.WeightValuationPrepaidCollectIndicator;
			routingDto.OtherChargesIndicator = data.OtherChargesPrepaidCollectIndicator;
			routingDto.NoValueDeclared = data.NoValueForCarriageDeclared;
			routingDto.NoCustomsValue = data.NoValueForCustomsDeclared;
			routingDto.NoInsuranceValue = data.NoAmountOfInsuranceDeclared;

			return routingDto;
		}

		/// <summary>
		/// Creates a <see cref="SpecialHandlingDto"/> from a data object
		/// </summary>
		/// <param name="data"></param>
		/// <returns></returns>
		private static SpecialHandlingDto CreateSpecialHandlingDto(IAirWaybillData data)
		{
			var specialHandlingDto = new SpecialHandlingDto();
			// Special handling fields share their names on both types, so the injection alone
			// carries them.
			specialHandlingDto.InjectFrom(data);

			return specialHandlingDto;
		}

		/// <summary>
		/// Creates a <see cref="RatingDetailDto"/> from a data object
		/// </summary>
		/// <param name="data"></param>
		/// <returns></returns>
		private static RatingDetailDto CreateRatingDetailDto(IAirWaybillData data)
		{
			// The RatingLines-prefixed totals are copied back by hand to their unprefixed DTO
			// names.
			var ratingDetailDto = new RatingDetailDto { FwbDataApplicable = new FwbDataApplicableDto() };
			ratingDetailDto.TotalPieces = data.RatingLinesTotalPieces;
			ratingDetailDto.TotalGrossWeight = data.RatingLinesTotalGrossWeight;
			ratingDetailDto.TotalRateLineTotal = data.RatingLinesTotalValue;
			ratingDetailDto.FreeText = data.RatingLinesFreeText;
			if (data.RatingLines != null)
			{
				foreach (IAirWaybillRatingLineData ratingLine in data.RatingLines)
				{
					RatingDetailLineDto ratingLineDto = new RatingDetailLineDto();
					ratingLineDto.InjectFrom(ratingLine);
					ratingLineDto.RatingDetailLineId = ratingLine.AirWaybillRatingLineId;

					// Because MapRatingLines numbers kept lines without gaps, lines land in
					// RatingDetail1 to RatingDetailN in order; a line that was in slot 3 with slot
					// 2 empty comes back as RatingDetail2. The order must be between 1 and 11.
					ratingDetailDto.GetType().GetProperty(string.Format("RatingDetail{0}", ratingLine.DisplayOrder)).SetValue(ratingDetailDto, ratingLineDto, null);
				}
			}

			// Each rating slot left unfilled gets an empty line DTO, so all eleven RatingDetailN
			// properties are non-null on return.
			if (ratingDetailDto.RatingDetail1 == null)
			{
				ratingDetailDto.RatingDetail1 = new RatingDetailLineDto();
			}

			if (ratingDetailDto.RatingDetail2 == null)
			{
				ratingDetailDto.RatingDetail2 = new RatingDetailLineDto();
			}

			if (ratingDetailDto.RatingDetail3 == null)
			{
				ratingDetailDto.RatingDetail3 = new RatingDetailLineDto();
			}

			if (ratingDetailDto.RatingDetail4 == null)
			{
				ratingDetailDto.RatingDetail4 = new RatingDetailLineDto();
			}

			if (ratingDetailDto.RatingDetail5 == null)
			{
				ratingDetailDto.RatingDetail5 = new RatingDetailLineDto();
			}

			if (ratingDetailDto.RatingDetail6 == null)
			{
				ratingDetailDto.RatingDetail6 = new RatingDetailLineDto();
			}

			if (ratingDetailDto.RatingDetail7 == null)
			{
				ratingDetailDto.RatingDetail7 = new RatingDetailLineDto();
			}

			if (ratingDetailDto.RatingDetail8 == null)
			{
				ratingDetailDto.RatingDetail8 = new RatingDetailLineDto();
			}

			if (ratingDetailDto.RatingDetail9 == null)
			{
				ratingDetailDto.RatingDetail9 = new RatingDetailLineDto();
			}

			if (ratingDetailDto.RatingDetail10 == null)
			{
				ratingDetailDto.RatingDetail10 = new RatingDetailLineDto();
			}

			if (ratingDetailDto.RatingDetail11 == null)
			{
				ratingDetailDto.RatingDetail11 = new RatingDetailLineDto();
			}

			return ratingDetailDto;
		}
	}
}
