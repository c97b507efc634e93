/*
 * Maps the buyer-party columns of a spreadsheet onto a worksheet row's Buyer. Setup must run
 * first. It fills each field's caption list from the configured column data, then scans the header
 * row and records which cell index carries each of the eight buyer fields. PopulateRowFromColumn
 * then reads those indexes on each data row through the base-class helpers, checking length and
 * pattern, and builds an ICdsDeclarationParty unless AllValuesAreNullOrEmpty holds for the eight
 * values. The caption lists and indexes are instance state shared by the two calls, so one
 * instance serves one worksheet layout.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common.SpreadsheetReader;
using CYRETIX.Sequoia.CdsWorksheetService.WorksheetTranslators.Interfaces;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.CdsWorksheet;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.CdsWorksheetService.WorksheetTranslators.ColumnPopulators
{
	/// <summary>
	/// Supplies the buyer fields; entity creation, cell reading and account lookup come from
	/// RowPopulatorBase.
	/// </summary>
	public class WorksheetRowBuyerPopulator : RowPopulatorBase, IPopulateWorksheetRowFromColumn
	{
		/// <summary>
		/// Each buyer field gets one metadata object, which pairs a fixed column key with the
		/// captions that identify that column in a header row; the caption lists start empty.
		/// </summary>
		private readonly BuyerCityColumnMetaData m_BuyerCityMetaData = new BuyerCityColumnMetaData();
		private readonly BuyerCountryColumnMetaData m_BuyerCountryMetaData = new BuyerCountryColumnMetaData();
		private readonly BuyerEoriColumnMetaData m_BuyerEoriMetaData = new BuyerEoriColumnMetaData();
		private readonly BuyerExternalIdColumnMetaData m_BuyerExternalIdMetaData = new BuyerExternalIdColumnMetaData();
		private readonly BuyerNameColumnMetaData m_BuyerNameMetaData = new BuyerNameColumnMetaData();
		private readonly BuyerPostCodeColumnMetaData m_BuyerPostCodeMetaData = new BuyerPostCodeColumnMetaData();
		private readonly BuyerShortCodeColumnMetaData m_BuyerShortCodeMetaData = new BuyerShortCodeColumnMetaData();
		private readonly BuyerStreetColumnMetaData m_BuyerStreetMetaData = new BuyerStreetColumnMetaData();

		/// <summary>
		/// These hold the positions that topRow.Cells.IndexOf reports for each buyer column. An
		/// index stays null when no header cell carries one of that field's captions, and the null
		/// is passed on unchanged to the cell reader.
		/// </summary>
		private int? m_BuyerCityColumnIndex;
		private int? m_BuyerCountryColumnIndex;
		private int? m_BuyerEoriColumnIndex;
		private int? m_BuyerExternalIdColumnIndex;
		private int? m_BuyerNameColumnIndex;
		private int? m_BuyerPostCodeColumnIndex;
		private int? m_BuyerShortCodeColumnIndex;
		private int? m_BuyerStreetColumnIndex;

		/// <summary>
		/// The provider comes before the lookup service here, but the base constructor receives
		/// them in the opposite order.
		/// </summary>
		public WorksheetRowBuyerPopulator(IDomainEntitiesProvider domainEntitiesProvider, ISequoiaEntityLookupService lookupService)
			: base(lookupService, domainEntitiesProvider)
		{
		}

		/// <summary>
		/// The caption lists are filled before the scan, because the scan matches only against
		/// them; with no matching column data, every list stays empty and no index is set.
		/// </summary>
		public void Setup(IRow topRow, IList<IWorksheetColumnData> worksheetColumnData)
		{
			PopulateKnownColumnCaptions(worksheetColumnData);

			// Each header cell is tested against the fields in a fixed order (EORI, name, street,
			// city, post code, country, short code, external id) and goes to the first field that
			// matches, so a caption registered for two fields only ever sets the earlier one.
			foreach (ICell cell in topRow.Cells)
			{
				// Case is ignored under the invariant culture, so a header "buyer eori" matches a
				// registered caption "Buyer EORI".
				bool hasBuyerEoriColumnCaption = m_BuyerEoriMetaData.KnownCaptions.Any(
					x => x.Equals(cell.Value, StringComparison.InvariantCultureIgnoreCase));
				if (hasBuyerEoriColumnCaption)
				{
					// This is a plain assignment, so when two header cells match the same field,
					// the later cell's index wins; the same holds for every field below.
					m_BuyerEoriColumnIndex = topRow.Cells.IndexOf(cell);
				}
				else
				{
					bool hasBuyerNameColumnCaption = m_BuyerNameMetaData.KnownCaptions.Any(
						x => x.Equals(cell.Value, StringComparison.InvariantCultureIgnoreCase));
					if (hasBuyerNameColumnCaption)
					{
						m_BuyerNameColumnIndex = topRow.Cells.IndexOf(cell);
					}
					else
					{
						bool hasBuyerStreetColumnCaption = m_BuyerStreetMetaData.KnownCaptions.Any(
							x => x.Equals(cell.Value, StringComparison.InvariantCultureIgnoreCase));
						if (hasBuyerStreetColumnCaption)
						{
							m_BuyerStreetColumnIndex = topRow.Cells.IndexOf(cell);
						}
						else
						{
							bool hasBuyerCityColumnCaption = m_BuyerCityMetaData.KnownCaptions.Any(
								x => x.Equals(cell.Value, StringComparison.InvariantCultureIgnoreCase));
							if (hasBuyerCityColumnCaption)
							{
								m_BuyerCityColumnIndex = topRow.Cells.IndexOf(cell);
							}
							else
							{
								bool hasBuyerPostCodeColumnCaption = m_BuyerPostCodeMetaData.KnownCaptions.Any(
									x => x.Equals(cell.Value, StringComparison.InvariantCultureIgnoreCase));
								if (hasBuyerPostCodeColumnCaption)
								{
									m_BuyerPostCodeColumnIndex = topRow.Cells.IndexOf(cell);
								}
								else
								{
									bool hasBuyerCountryColumnCaption = m_BuyerCountryMetaData.KnownCaptions.Any(
										x => x.Equals(cell.Value, StringComparison.InvariantCultureIgnoreCase));
									if (hasBuyerCountryColumnCaption)
									{
										m_BuyerCountryColumnIndex = topRow.Cells.IndexOf(cell);
									}
									else
									{
										bool hasBuyerShortCodeColumnCaption = m_BuyerShortCodeMetaData.KnownCaptions.Any(
											x => x.Equals(cell.Value, StringComparison.InvariantCultureIgnoreCase));
										if (hasBuyerShortCodeColumnCaption)
										{
											m_BuyerShortCodeColumnIndex = topRow.Cells.IndexOf(cell);
										}
										else
										{
											bool hasBuyerExternalIdColumnCaption = m_BuyerExternalIdMetaData.KnownCaptions.Any(
												x => x.Equals(cell.Value, StringComparison.InvariantCultureIgnoreCase));
											if (hasBuyerExternalIdColumnCaption)
											{
												m_BuyerExternalIdColumnIndex = topRow.Cells.IndexOf(cell);
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// A column-data entry whose ColumnKeyUri equals a field's key (ordinal, case-sensitive
		/// string equality) adds its caption to that field's list; entries with other keys are
		/// skipped.
		/// </summary>
		private void PopulateKnownColumnCaptions(IEnumerable<IWorksheetColumnData> worksheetColumnData)
		{
			foreach (IWorksheetColumnData worksheetColumn in worksheetColumnData)
			{
				if (worksheetColumn.ColumnKeyUri == m_BuyerEoriMetaData.Uri)
				{
					// Captions are appended without a duplicate check and the lists are never
					// cleared, so several captions can map to one field and each further Setup
					// call adds to them.
					m_BuyerEoriMetaData.KnownCaptions.Add(worksheetColumn.ColumnCaption);
				}
				else if (worksheetColumn.ColumnKeyUri == m_BuyerNameMetaData.Uri)
				{
					m_BuyerNameMetaData.KnownCaptions.Add(worksheetColumn.ColumnCaption);
				}
				else if (worksheetColumn.ColumnKeyUri == m_BuyerStreetMetaData.Uri)
				{
					m_BuyerStreetMetaData.KnownCaptions.Add(worksheetColumn.ColumnCaption);
				}
				else if (worksheetColumn.ColumnKeyUri == m_BuyerCityMetaData.Uri)
				{
					m_BuyerCityMetaData.KnownCaptions.Add(worksheetColumn.ColumnCaption);
				}
				else if (worksheetColumn.ColumnKeyUri == m_BuyerPostCodeMetaData.Uri)
				{
					m_BuyerPostCodeMetaData.KnownCaptions.Add(worksheetColumn.ColumnCaption);
				}
				else if (worksheetColumn.ColumnKeyUri == m_BuyerCountryMetaData.Uri)
				{
					m_BuyerCountryMetaData.KnownCaptions.Add(worksheetColumn.ColumnCaption);
				}
				else if (worksheetColumn.ColumnKeyUri == m_BuyerShortCodeMetaData.Uri)
				{
					m_BuyerShortCodeMetaData.KnownCaptions.Add(worksheetColumn.ColumnCaption);
				}
				else if (worksheetColumn.ColumnKeyUri == m_BuyerExternalIdMetaData.Uri)
				{
					m_BuyerExternalIdMetaData.KnownCaptions.Add(worksheetColumn.ColumnCaption);
				}
			}
		}

		/// <summary>
		/// This runs once per data row. It reads the eight buyer values from currentRow through the
		/// stored indexes, handing each read the validationErrors list and a field label.
		/// worksheetType is not used.
		/// </summary>
		public void PopulateRowFromColumn(ICdsWorksheetRow rowToPopulate, IRow currentRow,
		                                  WorksheetTypeEnum worksheetType, IList<string> validationErrors)
		{
			// The EORI allows up to 17 upper-case letters or digits: "GB123456789000" (14
			// characters) fits the pattern, but a lower-case "gb…" value does not.
			string buyerEori = GetCellValueByMaxLengthMatchingRegex(currentRow, m_BuyerEoriColumnIndex, 17, "^[A-Z0-9]{0,17}$",
			                                                        validationErrors, "Buyer EORI", true);
			// Name and street allow any 70 characters, city 35 and post code 9; each pattern
			// repeats its length limit.
			string buyerName = GetCellValueByMaxLengthMatchingRegex(currentRow, m_BuyerNameColumnIndex, 70,
			                                                        "^.{0,70}$", validationErrors, "Buyer Name", true);
			string buyerStreet = GetCellValueByMaxLengthMatchingRegex(currentRow, m_BuyerStreetColumnIndex, 70,
			                                                          "^.{0,70}$", validationErrors, "Buyer Street", true);
			string buyerCity = GetCellValueByMaxLengthMatchingRegex(currentRow, m_BuyerCityColumnIndex, 35,
			                                                        "^.{0,35}$", validationErrors, "Buyer City", true);
			string buyerPostCode = GetCellValueByMaxLengthMatchingRegex(currentRow, m_BuyerPostCodeColumnIndex, 9,
			                                                            "^.{0,9}$", validationErrors, "Buyer PostCode", true);
			// Country must be exactly two upper-case letters: "GB" fits, while "gb" and "GBR" do
			// not.
			string buyerCountry = GetCellValueByMaxLengthMatchingRegex(currentRow, m_BuyerCountryColumnIndex, 2, "^[A-Z]{2}$",
			                                                           validationErrors, "Buyer Country", true);
			// Short code and external id have no pattern and pass false as the last argument,
			// unlike the six address fields; they serve only the account lookup.
			string buyerShortName = GetCellValueByMaxLengthMatchingRegex(currentRow, m_BuyerShortCodeColumnIndex, 20, null,
			                                                             validationErrors, "Buyer ShortCode", false);
			string buyerExternalId = GetCellValueByMaxLengthMatchingRegex(currentRow, m_BuyerExternalIdColumnIndex, 20, null,
			                                                              validationErrors, "Buyer ExternalID", false);
			// A row with no buyer data at all leaves rowToPopulate.Buyer unchanged instead of
			// receiving an empty party.
			if (AllValuesAreNullOrEmpty(new String[]
				                            {
					                            buyerEori,
					                            buyerName,
					                            buyerStreet,
					                            buyerCity,
					                            buyerPostCode,
					                            buyerCountry,
					                            buyerShortName,
					                            buyerExternalId
				                            }))
			{
				return;
			}

			var buyer = DomainEntitiesProvider.CreateSequoiaEntity<ICdsDeclarationParty>();
			// The EORI is stored as the party's identification number.
			buyer.IdentificationNumber = buyerEori;
			buyer.Name = buyerName;
			buyer.Street = buyerStreet;
			buyer.City = buyerCity;
			buyer.PostCode = buyerPostCode;
			buyer.Country = buyerCountry;
			// Short code and external id are not stored on the party itself; GetAccountId turns
			// them into the associated account id.
			buyer.AssociatedAccountId = GetAccountId(buyerShortName, buyerExternalId);
			rowToPopulate.Buyer = buyer;
		}

		/// <summary>
		/// The eight metadata classes differ only in their constant key, and each instance owns its
		/// own caption list.
		/// </summary>
		private class BuyerEoriColumnMetaData
		{
			public List<string> KnownCaptions { get; } = new List<string>();

			public string Uri
			{
				get { return "uri://worksheetColumn/buyerEORI"; }
			}
		}

		private class BuyerNameColumnMetaData
		{
			public List<string> KnownCaptions { get; } = new List<string>();

			public string Uri
			{
				get { return "uri://worksheetColumn/buyerName"; }
			}
		}

		private class BuyerStreetColumnMetaData
		{
			public List<string> KnownCaptions { get; } = new List<string>();

			public string Uri
			{
				get { return "uri://worksheetColumn/buyerStreet"; }
			}
		}

		private class BuyerCityColumnMetaData
		{
			public List<string> KnownCaptions { get; } = new List<string>();

			public string Uri
			{
				get { return "uri://worksheetColumn/buyerCity"; }
			}
		}

		private class BuyerPostCodeColumnMetaData
		{
			public List<string> KnownCaptions { get; } = new List<string>();

			public string Uri
			{
				get { return "uri://worksheetColumn/buyerPostCode"; }
			}
		}

		private class BuyerCountryColumnMetaData
		{
			public List<string> KnownCaptions { get; } = new List<string>();

			public string Uri
			{
				get { return "uri://worksheetColumn/buyerCountry"; }
			}
		}

		private class BuyerShortCodeColumnMetaData
		{
			public List<string> KnownCaptions { get; } = new List<string>();

			public string Uri
			{
				get { return "uri://worksheetColumn/buyerShortCode"; }
			}
		}

		private class BuyerExternalIdColumnMetaData
		{
			public List<string> KnownCaptions { get; } = new List<string>();

			public string Uri
			{
				get { return "uri://worksheetColumn/buyerExternalID"; }
			}
		}
	}
}
