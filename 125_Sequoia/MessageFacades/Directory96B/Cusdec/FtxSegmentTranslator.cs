/*
 * Copies EDIFACT 96B Cusdec FTX free-text segments onto an NCTS declaration header or onto a
 * declaration item, choosing the target field from each segment's subject qualifier. Header
 * segments are handled in one pass that carries ABQ text forward into later ABV control results.
 * Item segments are translated one at a time, and ABV segments there add control results with an
 * attribute pointer. Coded values for payment method, control result and control indicator are
 * resolved through the declaration's persistence manager. Each lookup must find exactly one
 * entity, or it throws.
 */
namespace CYRETIX.Sequoia.EdiMessages.Translators.MessageFacades.Directory96B.Cusdec
{
    using System.Collections.Generic;
    using System.Text;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
    using CYRETIX.Sequoia.EdiMessages.Edifact.Directory96B;
    using FensaFen.Persistence;

    /// <summary>
    /// Type for translation of Cusdec message FTX segments
    /// </summary>
    internal static class FtxSegmentTranslator
    {
        /// <summary>
        /// Translates free text details from segment to declaration
        /// </summary>
        /// <param name="nctsDeclaration">NCTS declaration</param>
        /// <param name="ftxSegments">FTX segments</param>
        internal static void TranslateFreeTextDetails(NctsDeclaration nctsDeclaration, IEnumerable<Directory96BFtxSegment> ftxSegments)
        {
            // Holds the first line of the latest ABQ segment. It lives outside the loop, so an ABQ
            // must come before an ABV to be used. It is never reset, so every later ABV in the
            // same call reuses it.
            var description = string.Empty;
            foreach (var ftxSegment in ftxSegments)
            {
                // The segment part read depends on the qualifier: ACB and ALL use Language, PAI
                // uses TextFunction, ADO and ABV use TextIdentification, and the rest use the
                // first free-text line.
                switch (ftxSegment.SubjectQualifier)
                {
                    case "ACB":
                        nctsDeclaration.NctsDeclarationHeader.DepartureDialogLanguage = ftxSegment.Language;
                        break;
                    case "ALL":
                        nctsDeclaration.NctsDeclarationHeader.AccompanyingDocumentLanguage = ftxSegment.Language;
                        break;
                    case "ABL":
                        // The flag is true only when the first line is exactly "1". Any other
                        // value, including "0", sets it to false.
                        nctsDeclaration.NctsDeclarationHeader.IsBindingItinerary = ftxSegment.FreeTextLines[0] == "1";
                        break;
                    case "PAI":
                        // The lookup throws unless the TextFunction code matches exactly one
                        // transport-charges payment method.
                        nctsDeclaration.NctsDeclarationHeader.MethodOfPayment = GetMethodOfPayment(nctsDeclaration.PersistenceManager, ftxSegment.TextFunction);
                        break;
                    case "ACR":
                        nctsDeclaration.NctsDeclarationHeader.ConveyanceReference = ftxSegment.FreeTextLines[0];
                        break;
                    case "ADO":
                        nctsDeclaration.NctsDeclarationHeader.ControlResultCode = GetControlResultCode(nctsDeclaration.PersistenceManager, ftxSegment.TextIdentification);
                        break;
                    case "ACP":
                        nctsDeclaration.NctsDeclarationHeader.RepresentativeCapacity = ftxSegment.FreeTextLines[0];
                        break;
                    case "ABQ":
                        // ABQ writes nothing to the header by itself. Its text only shows up as
                        // the prefix of the description of a later ABV result.
                        description = ftxSegment.FreeTextLines[0];
                        break;
                    case "ABV":

                        // Each ABV segment adds a separate results-of-control record, so several
                        // ABV segments give several records.
                        var resultsOfControl = nctsDeclaration.NctsDeclarationHeader.AddResultsOfControl();
                        resultsOfControl.NctsControlIndicatorCode = GetControlIndicatorCode(nctsDeclaration.PersistenceManager, ftxSegment.TextIdentification);
                        // The builder stays null when no ABQ text has been seen, so the second
                        // free-text line can start the description instead.
                        var sb = (string.IsNullOrEmpty(description)) ? null : new StringBuilder(description);

                        // The first free-text line is not used on this header path. With fewer
                        // than two lines, the record keeps only its indicator code, and any ABQ
                        // text is dropped for it.
                        if (ftxSegment.FreeTextLines.Count > 1)
                        {
                            if (sb == null)
                            {
                                sb = new StringBuilder(ftxSegment.FreeTextLines[1]);
                            }
                            else
                            {
                                // The ABQ text and the second line are joined with no separator.
                                // For example, "Seal" and "broken" give "Sealbroken".
                                sb.Append(ftxSegment.FreeTextLines[1]);
                            }
                            

                            // A third line is added after a single space, and any lines after the
                            // third are ignored. For example, lines ["x", "broken", "at rear"]
                            // with no ABQ text give "broken at rear".
                            if (ftxSegment.FreeTextLines.Count > 2)
                            {
                                sb.Append(" ");
                                sb.Append(ftxSegment.FreeTextLines[2]);
                            }
                            resultsOfControl.Description = sb.ToString();
                        }
                        break;
                    default:
                        // An unknown qualifier stops the translation. Header fields set by earlier
                        // segments in the same call stay set.
                        throw new System.InvalidOperationException(string.Format("Unexpected FTX Segment {0} found", ftxSegment.SubjectQualifier));
                }
            }
        }

        /// <summary>
        /// Translates free text details from segment to item
        /// </summary>
        /// <param name="newItem">NCTS item</param>
        /// <param name="resultsOfControl">Segments</param>
        internal static void TranslateFreeTextDetails(NctsDeclarationItem newItem, IEnumerable<Directory96BFtxSegment> resultsOfControl)
        {
            // Each segment is passed to the single-segment overload, which skips null segments and
            // segments with no qualifier.
            foreach (var segment in resultsOfControl)
            {
                TranslateFreeTextDetails(newItem, segment);
            }
        }

        /// <summary>
        /// Translates free text details from segment to item
        /// </summary>
        /// <param name="nctsDeclarationItem">The NCTS Declaration Item</param>
        /// <param name="ftxSegment">The FTX Segment</param>
        internal static void TranslateFreeTextDetails(NctsDeclarationItem nctsDeclarationItem, Directory96BFtxSegment ftxSegment)
        {
            // Missing segments or qualifiers are skipped silently, while an unknown qualifier
            // throws below.
            if (ftxSegment == null || string.IsNullOrEmpty(ftxSegment.SubjectQualifier))
            {
                return;
            }

            switch (ftxSegment.SubjectQualifier)
            {
                case "AAA":
                    var sb = new StringBuilder();
                    foreach (var textLine in ftxSegment.FreeTextLines)
                    {
                        // Each line is followed by a space, so the lines join into one
                        // space-separated text.
                        sb.AppendFormat("{0} ", textLine);
                    }

                    // The trailing separator is trimmed, along with any trailing spaces of the
                    // last line. For example, ["Steel", "bolts"] gives "Steel bolts", and no lines
                    // gives an empty string.
                    nctsDeclarationItem.GoodsDescription = sb.Length == 0 ? string.Empty : sb.ToString().TrimEnd(' ');
                    break;
                case "IND":
                    nctsDeclarationItem.CommercialReferenceNumber = ftxSegment.FreeTextLines[0];
                    break;
                case "ABV":
                    TranslateResultsOfControl(nctsDeclarationItem, ftxSegment);
                    break;
                default:
                    throw new System.InvalidOperationException(string.Format("Unexpected FTX Segment {0} found", ftxSegment.SubjectQualifier));
            }
        }

        /// <summary>
        /// Translates results of control details from FTX segment to NCTS declaration item
        /// </summary>
        /// <param name="nctsDeclarationItem">NCTS item</param>
        /// <param name="ftxSegment">FTX Segment</param>
        private static void TranslateResultsOfControl(NctsDeclarationItem nctsDeclarationItem, Directory96BFtxSegment ftxSegment)
        {
            // The record is added and its indicator resolved before the lines are counted, so a
            // segment with no free text still yields a record that has only an indicator.
            var resultsOfControl = nctsDeclarationItem.AddResultsOfControl();
            resultsOfControl.NctsControlIndicatorCode = GetControlIndicatorCode(nctsDeclarationItem.PersistenceManager, ftxSegment.TextIdentification);

            if (ftxSegment.FreeTextLines.Count == 0)
            {
                return;
            }

            // Unlike the header path, the first line is kept here as the attribute pointer.
            resultsOfControl.AttributePointer = ftxSegment.FreeTextLines[0];

            if (ftxSegment.FreeTextLines.Count == 1)
            {
                return;
            }
            // The description is built from lines two and three only. For example, ["p", "a", "b"]
            // gives pointer "p" and description "a b".
            var sb = new StringBuilder(ftxSegment.FreeTextLines[1]);

            if (ftxSegment.FreeTextLines.Count > 2)
            {
                sb.Append(" ");
                sb.Append(ftxSegment.FreeTextLines[2]);
            }

            resultsOfControl.Description = sb.ToString();
        }

        /// <summary>
        /// Gets the control result code from the result code
        /// </summary>
        /// <param name="manager">persistence manager</param>
        /// <param name="code">control result code</param>
        /// <returns>mathcing control result code</returns>
        private static ControlResultCode GetControlResultCode(PersistenceManager manager, string code)
        {
            // Exactly one match is required. Both no match and several matches throw with the code
            // in the message.
            var result = manager.GetEntities<ControlResultCode>(ControlResultCodeQueries.GetControlResultCodeByCode(code));

            if (result.Count != 1)
            {
                throw new System.InvalidOperationException(string.Format("Invalid control result code {0}", code));
            }

            return result[0];
        }

        /// <summary>
        /// Gets a method of payment from the method of payment code
        /// </summary>
        /// <param name="manager">persistence manager</param>
        /// <param name="code">method of payment code</param>
        /// <returns>mathcing method of payment</returns>
        private static MethodOfPayment GetMethodOfPayment(PersistenceManager manager, string code)
        {
            // The query is limited to transport-charges payment methods, and again exactly one
            // match is accepted.
            var result = manager.GetEntities<MethodOfPayment>(MethodOfPaymentQueries.GetTransportChargesMethodsOfPaymentbyCode(code));

            if (result.Count != 1)
            {
                throw new System.InvalidOperationException(string.Format("Invalid method of payment code {0}", code));
            }

            return result[0];
        }

        /// <summary>
        /// Gets the control indicator code from the control indicator
        /// </summary>
        /// <param name="manager">persistence manager</param>
        /// <param name="controlIndicator">control indicator</param>
        /// <returns>the NCTS control indicator code</returns>
        private static NctsControlIndicatorCode GetControlIndicatorCode(PersistenceManager manager, string controlIndicator)
        {
            // Used by both the header path and the item path for ABV segments. It throws unless
            // exactly one indicator code matches.
            var result = manager.GetEntities<NctsControlIndicatorCode>(NctsControlIndicatorCodeQueries.NctsResultsofControlindicatorCodeFromCode(controlIndicator));

            if (result.Count != 1)
            {
                throw new System.InvalidOperationException(string.Format("Invalid control indicator result code {0}", controlIndicator));
            }

            return result[0];
        }
    }
}
