/*
 * Maps the exporter-party columns of a spreadsheet onto a worksheet row's Exporter, using the same
 * scheme as the buyer populator. Setup gathers the captions configured for each of the eight
 * exporter keys and finds the header cells that carry them, storing one nullable column index per
 * field. PopulateRowFromColumn uses those indexes on every data row: it reads and checks each
 * value through the base helpers, then creates and attaches an exporter party unless all eight
 * values are empty. Captions and indexes persist in the instance between the two calls, so Setup
 * has to precede row population.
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
	/// Declaration-party fields come from eight columns; the base class provides the cell reading,
	/// the entity provider and GetAccountId.
	/// </summary>
	public class WorksheetRowExporterPopulator : RowPopulatorBase, IPopulateWorksheetRowFromColumn
	{
		/// <summary>
		/// These are per-field holders of a constant column key and the list of header captions
		/// accepted for that key; the lists are filled only by PopulateKnownColumnCaptions.
		/// </summary>
		private readonly ExporterCityColumnMetaData m_ExporterCityMetaData = new ExporterCityColumnMetaData();
		private readonly ExporterCountryColumnMetaData m_ExporterCountryMetaData = new ExporterCountryColumnMetaData();
		private readonly ExporterEoriColumnMetaData m_ExporterEoriMetaData = new ExporterEoriColumnMetaData();
		private readonly ExporterExternalIdColumnMetaData m_ExporterExternalIdMetaData = new ExporterExternalIdColumnMetaData();
		private readonly ExporterNameColumnMetaData m_ExporterNameMetaData = new ExporterNameColumnMetaData();
		private readonly ExporterPostCodeColumnMetaData m_ExporterPostCodeMetaData = new ExporterPostCodeColumnMetaData();
		private readonly ExporterShortCodeColumnMetaData m_ExporterShortCodeMetaData = new ExporterShortCodeColumnMetaData();
		private readonly ExporterStreetColumnMetaData m_ExporterStreetMetaData = new ExporterStreetColumnMetaData();

		/// <summary>
		/// An index stays null until Setup finds a header cell for its field; a field whose column
		/// is absent is still read, with the null index passed to the base helper.
		/// </summary>
		private int? m_ExporterCityColumnIndex;
		private int? m_ExporterCountryColumnIndex;
		private int? m_ExporterEoriColumnIndex;
		private int? m_ExporterExternalIdColumnIndex;
		private int? m_ExporterNameColumnIndex;
		private int? m_ExporterPostCodeColumnIndex;
		private int? m_ExporterShortCodeColumnIndex;
		private int? m_ExporterStreetColumnIndex;

		/// <summary>
		/// The constructor swaps its two arguments' order when calling the base constructor, which
		/// expects the lookup service first.
		/// </summary>
		public WorksheetRowExporterPopulator(IDomainEntitiesProvider domainEntitiesProvider,
		                                     ISequoiaEntityLookupService lookupService)
			: base(lookupService, domainEntitiesProvider)
		{
		}

		/// <summary>
		/// The caption lists must be complete before the header scan, since a header that is not in
		/// any list leaves every index untouched.
		/// </summary>
		public void Setup(IRow topRow, IList<IWorksheetColumnData> worksheetColumnData)
		{
			PopulateKnownColumnCaptions(worksheetColumnData);

			// A header cell is claimed by at most one field. The checks run EORI, name, street,
			// city, post code, country, short code, then external id, and the first field with a
			// matching caption wins.
			foreach (ICell cell in topRow.Cells)
			{
				// The match is case-insensitive and culture-invariant: a header "EXPORTER NAME"
				// equals a caption "Exporter Name".
				bool hasExporterEoriColumnCaption = m_ExporterEoriMetaData.KnownCaptions.Any(
					x => x.Equals(cell.Value, StringComparison.InvariantCultureIgnoreCase));
				if (hasExporterEoriColumnCaption)
				{
					// Later matching cells overwrite earlier ones, so with two EORI headers at
					// positions 2 and 7 the index ends as 7.
					m_ExporterEoriColumnIndex = topRow.Cells.IndexOf(cell);
				}
				else
				{
					bool hasExporterNameColumnCaption = m_ExporterNameMetaData.KnownCaptions.Any(
						x => x.Equals(cell.Value, StringComparison.InvariantCultureIgnoreCase));
					if (hasExporterNameColumnCaption)
					{
						m_ExporterNameColumnIndex = topRow.Cells.IndexOf(cell);
					}
					else
					{
						bool hasExporterStreetColumnCaption = m_ExporterStreetMetaData.KnownCaptions.Any(
							x => x.Equals(cell.Value, StringComparison.InvariantCultureIgnoreCase));
						if (hasExporterStreetColumnCaption)
						{
							m_ExporterStreetColumnIndex = topRow.Cells.IndexOf(cell);
						}
						else
						{
							bool hasExporterCityColumnCaption = m_ExporterCityMetaData.KnownCaptions.Any(
								x => x.Equals(cell.Value, StringComparison.InvariantCultureIgnoreCase));
							if (hasExporterCityColumnCaption)
							{
								m_ExporterCityColumnIndex = topRow.Cells.IndexOf(cell);
							}
							else
							{
								bool hasExporterPostCodeColumnCaption = m_ExporterPostCodeMetaData.KnownCaptions.Any(
									x => x.Equals(cell.Value, StringComparison.InvariantCultureIgnoreCase));
								if (hasExporterPostCodeColumnCaption)
								{
									m_ExporterPostCodeColumnIndex = topRow.Cells.IndexOf(cell);
								}
								else
								{
									bool hasExporterCountryColumnCaption = m_ExporterCountryMetaData.KnownCaptions.Any(
										x => x.Equals(cell.Value, StringComparison.InvariantCultureIgnoreCase));
									if (hasExporterCountryColumnCaption)
									{
										m_ExporterCountryColumnIndex = topRow.Cells.IndexOf(cell);
									}
									else
									{
										bool hasExporterShortCodeColumnCaption = m_ExporterShortCodeMetaData.KnownCaptions.Any(
											x => x.Equals(cell.Value, StringComparison.InvariantCultureIgnoreCase));
										if (hasExporterShortCodeColumnCaption)
										{
											m_ExporterShortCodeColumnIndex = topRow.Cells.IndexOf(cell);
										}
										else
										{
											// This is the last test in the chain; a cell that
											// matches none of the eight caption lists is skipped.
											bool hasExporterExternalIdColumnCaption = m_ExporterExternalIdMetaData.KnownCaptions.Any(
												x => x.Equals(cell.Value, StringComparison.InvariantCultureIgnoreCase));
											if (hasExporterExternalIdColumnCaption)
											{
												m_ExporterExternalIdColumnIndex = topRow.Cells.IndexOf(cell);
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
		/// This routes each configured column entry to at most one field list by exact,
		/// case-sensitive comparison of ColumnKeyUri with the field key; entries for other keys,
		/// such as buyer columns, fall through every branch.
		/// </summary>
		private void PopulateKnownColumnCaptions(IEnumerable<IWorksheetColumnData> worksheetColumnData)
		{
			foreach (IWorksheetColumnData worksheetColumn in worksheetColumnData)
			{
				if (worksheetColumn.ColumnKeyUri == m_ExporterEoriMetaData.Uri)
				{
					// Duplicate captions are not filtered, and the lists only grow, so calling
					// Setup again appends the same captions a second time.
					m_ExporterEoriMetaData.KnownCaptions.Add(worksheetColumn.ColumnCaption);
				}
				else if (worksheetColumn.ColumnKeyUri == m_ExporterNameMetaData.Uri)
				{
					m_ExporterNameMetaData.KnownCaptions.Add(worksheetColumn.ColumnCaption);
				}
				else if (worksheetColumn.ColumnKeyUri == m_ExporterStreetMetaData.Uri)
				{
					m_ExporterStreetMetaData.KnownCaptions.Add(worksheetColumn.ColumnCaption);
				}
				else if (worksheetColumn.ColumnKeyUri == m_ExporterCityMetaData.Uri)
				{
					m_ExporterCityMetaData.KnownCaptions.Add(worksheetColumn.ColumnCaption);
				}
				else if (worksheetColumn.ColumnKeyUri == m_ExporterPostCodeMetaData.Uri)
				{
					m_ExporterPostCodeMetaData.KnownCaptions.Add(worksheetColumn.ColumnCaption);
				}
				else if (worksheetColumn.ColumnKeyUri == m_ExporterCountryMetaData.Uri)
				{
					m_ExporterCountryMetaData.KnownCaptions.Add(worksheetColumn.ColumnCaption);
				}
				else if (worksheetColumn.ColumnKeyUri == m_ExporterShortCodeMetaData.Uri)
				{
					m_ExporterShortCodeMetaData.KnownCaptions.Add(worksheetColumn.ColumnCaption);
				}
				else if (worksheetColumn.ColumnKeyUri == m_ExporterExternalIdMetaData.Uri)
				{
					m_ExporterExternalIdMetaData.KnownCaptions.Add(worksheetColumn.ColumnCaption);
				}
			}
		}

		/// <summary>
		/// Each data row is processed independently. All eight values are read first, so
		/// validationErrors receives the outcome of every field before the empty check decides
		/// whether a party is built. worksheetType plays no part.
		/// </summary>
		public void PopulateRowFromColumn(ICdsWorksheetRow rowToPopulate, IRow currentRow,
		                                  WorksheetTypeEnum worksheetType, IList<string> validationErrors)
		{
			// The EORI pattern accepts zero to 17 upper-case letters or digits, so a 17-character
			// value such as "AB123456789012345" fits, while a value containing a space or lower
			// case does not.
			string exporterEori = GetCellValueByMaxLengthMatchingRegex(currentRow, m_ExporterEoriColumnIndex, 17, "^[A-Z0-9]{0,17}$",
			                                                           validationErrors, "Exporter EORI", true);
			// Free-text limits are 70 characters for name and street, 35 for city and nine for
			// post code.
			string exporterName = GetCellValueByMaxLengthMatchingRegex(currentRow, m_ExporterNameColumnIndex, 70,
			                                                           "^.{0,70}$", validationErrors, "Exporter Name", true);
			string exporterStreet = GetCellValueByMaxLengthMatchingRegex(currentRow, m_ExporterStreetColumnIndex, 70,
			                                                             "^.{0,70}$", validationErrors, "Exporter Street", true);
			string exporterCity = GetCellValueByMaxLengthMatchingRegex(currentRow, m_ExporterCityColumnIndex, 35,
			                                                           "^.{0,35}$", validationErrors, "Exporter City", true);
			string exporterPostCode = GetCellValueByMaxLengthMatchingRegex(currentRow, m_ExporterPostCodeColumnIndex, 9,
			                                                               "^.{0,9}$", validationErrors,
			                                                               "Exporter PostCode", true);
			// Country is held to exactly two upper-case letters, so a lower-case or three-letter
			// code fails the pattern.
			string exporterCountry = GetCellValueByMaxLengthMatchingRegex(currentRow, m_ExporterCountryColumnIndex, 2,
			                                                              "^[A-Z]{2}$", validationErrors, "Exporter Country", true);
			// Short code and external id only have a 20-character limit, no pattern and false as
			// the last argument; they are inputs to the account lookup, not party fields.
			string exporterShortName = GetCellValueByMaxLengthMatchingRegex(currentRow, m_ExporterShortCodeColumnIndex, 20, null,
			                                                                validationErrors, "Exporter ShortCode", false);
			string exporterExternalId = GetCellValueByMaxLengthMatchingRegex(currentRow, m_ExporterExternalIdColumnIndex, 20, null,
			                                                                 validationErrors, "Exporter ExternalID", false);
			// When every one of the eight values is null or empty, the method returns early and
			// rowToPopulate.Exporter keeps whatever it already held.
			if (AllValuesAreNullOrEmpty(new string[]
				                            {
					                            exporterEori,
					                            exporterName,
					                            exporterStreet,
					                            exporterCity,
					                            exporterPostCode,
					                            exporterCountry,
					                            exporterShortName,
					                            exporterExternalId
				                            }))
			{
				return;
			}

			// A fresh party entity is created for each row that has exporter data.
			var exporter = DomainEntitiesProvider.CreateSequoiaEntity<ICdsDeclarationParty>();
			// The EORI becomes the party's identification number.
			exporter.IdentificationNumber = exporterEori;
			exporter.Name = exporterName;
			exporter.Street = exporterStreet;
			exporter.City = exporterCity;
			exporter.PostCode = exporterPostCode;
			exporter.Country = exporterCountry;
			// The account id comes from GetAccountId, given the short code and the external id.
			exporter.AssociatedAccountId = GetAccountId(exporterShortName, exporterExternalId);
			rowToPopulate.Exporter = exporter;
		}

		/// <summary>
		/// The nested metadata types are identical apart from their key string and are private to
		/// this populator.
		/// </summary>
		private class ExporterEoriColumnMetaData
		{
			public List<string> KnownCaptions { get; } = new List<string>();

			public string Uri
			{
				get { return "uri://worksheetColumn/exporterEORI"; }
			}
		}

		private class ExporterNameColumnMetaData
		{
			public List<string> KnownCaptions { get; } = new List<string>();

			public string Uri
			{
				get { return "uri://worksheetColumn/exporterName"; }
			}
		}

		private class ExporterStreetColumnMetaData
		{
			public List<string> KnownCaptions { get; } = new List<string>();

			public string Uri
			{
				get { return "uri://worksheetColumn/exporterStreet"; }
			}
		}

		private class ExporterCityColumnMetaData
		{
			public List<string> KnownCaptions { get; } = new List<string>();

			public string Uri
			{
				get { return "uri://worksheetColumn/exporterCity"; }
			}
		}

		private class ExporterPostCodeColumnMetaData
		{
			public List<string> KnownCaptions { get; } = new List<string>();

			public string Uri
			{
				get { return "uri://worksheetColumn/exporterPostCode"; }
			}
		}

		private class ExporterCountryColumnMetaData
		{
			public List<string> KnownCaptions { get; } = new List<string>();

			public string Uri
			{
				get { return "uri://worksheetColumn/exporterCountry"; }
			}
		}

		private class ExporterShortCodeColumnMetaData
		{
			public List<string> KnownCaptions { get; } = new List<string>();

			public string Uri
			{
				get { return "uri://worksheetColumn/exporterShortCode"; }
			}
		}

		private class ExporterExternalIdColumnMetaData
		{
			public List<string> KnownCaptions { get; } = new List<string>();

			public string Uri
			{
				get { return "uri://worksheetColumn/exporterExternalID"; }
			}
		}
	}
}
