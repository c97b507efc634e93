/*
 * Turns CUSDEC DOC segments into previous or produced documents on an NCTS declaration item,
 * choosing the kind from each segment's qualifier. Previous documents take their type from a fixed
 * set of reference rows picked by a switch. Produced documents take their code from a database
 * query that must return exactly one row. Both kinds copy the document reference and the
 * complement-of-information text. Unknown qualifiers, unknown previous-document types and
 * unmatched produced codes each throw InvalidOperationException.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory96B.Cusdec;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.EdiMessages.Translators.MessageFacades.Directory96B.Cusdec
{
    internal static class DocSegmentTranslator
    {
        internal static void TranslatePreviousDocuments(NctsDeclarationItem nctsDeclarationItem,
                                                        IEnumerable<Cusdec96BDocSegment> docSegments)
        {
            // Segments are handled in order; an exception on one segment leaves the documents
            // already added for earlier segments on the item.
            foreach (Cusdec96BDocSegment docSegment in docSegments)
            {
                // Qualifier "190" gives a previous document and "916" a produced document,
                // whichever collection the caller passed in.
                switch (docSegment.Qualifier)
                {
                    case previousDocumentQualifier:
                        PopulatePreviousDocuments(nctsDeclarationItem, docSegment);
                        break;

                    case producedDocumentQualifier:
                        PopulateProducedDocuments(nctsDeclarationItem, docSegment);
                        break;

                    default:
                        throw new InvalidOperationException(
                            string.Format("Unexpected {0} DOC Segment found", docSegment.Qualifier));
                }
            }
        }

        private static void PopulatePreviousDocuments(NctsDeclarationItem nctsDeclarationItem, Cusdec96BDocSegment docSegment)
        {
            // AddPreviousDocument runs before the type lookup, so when the lookup throws, the new
            // document has already been added without a type.
            NctsPreviousDocument newPreviousDocument = nctsDeclarationItem.AddPreviousDocument();
            newPreviousDocument.NctsPreviousDocumentType = GetPreviousDocumentType(nctsDeclarationItem.PersistenceManager, docSegment.DocumentType);
            newPreviousDocument.Reference = docSegment.DocumentReference;
            newPreviousDocument.OtherInformation = docSegment.ComplimentOfInformation;
        }

        private static NctsPreviousDocumentType GetPreviousDocumentType(PersistenceManager manager, string documentType)
        {
            NctsPreviousDocumentType nctsPreviousDocumentType;
            // Matching is exact and case-sensitive. Each accepted code maps to the reference row
            // of the same name, and anything else, null included, reaches the default case and
            // throws.
            switch (documentType)
            {
                case previousDocumentTypeT1:
                    nctsPreviousDocumentType = NctsPreviousDocumentTypeDataRow.T1(manager);
                    break;
                case previousDocumentTypeT2:
                    nctsPreviousDocumentType = NctsPreviousDocumentTypeDataRow.T2(manager);
                    break;
                case previousDocumentTypeT2ATA:
                    nctsPreviousDocumentType = NctsPreviousDocumentTypeDataRow.T2ATA(manager);
                    break;
                case previousDocumentTypeT2CIM:
                    nctsPreviousDocumentType = NctsPreviousDocumentTypeDataRow.T2CIM(manager);
                    break;
                case previousDocumentTypeT2F:
                    nctsPreviousDocumentType = NctsPreviousDocumentTypeDataRow.T2F(manager);
                    break;
                case previousDocumentTypeT2L:
                    nctsPreviousDocumentType = NctsPreviousDocumentTypeDataRow.T2L(manager);
                    break;
                case previousDocumentTypeT2LF:
                    nctsPreviousDocumentType = NctsPreviousDocumentTypeDataRow.T2LF(manager);
                    break;
                case previousDocumentTypeT2SM:
                    nctsPreviousDocumentType = NctsPreviousDocumentTypeDataRow.T2SM(manager);
                    break;
                case previousDocumentTypeT2TIR:
                    nctsPreviousDocumentType = NctsPreviousDocumentTypeDataRow.T2TIR(manager);
                    break;
                default:
                    throw new InvalidOperationException(
                        string.Format("Unexpected {0} Previous Document Type in DOC Segment found", documentType));
            }
            return nctsPreviousDocumentType;
        }


        private static void PopulateProducedDocuments(NctsDeclarationItem nctsDeclarationItem, Cusdec96BDocSegment docSegment)
        {
            NctsDocument newProducedDocument = nctsDeclarationItem.AddProducedDocument();
            // As with previous documents, the produced document is added before its code is
            // resolved, so a failed lookup leaves it on the item without a code.
            newProducedDocument.NctsProducedDocumentCode = GetDocumentCode(nctsDeclarationItem.PersistenceManager, docSegment.DocumentType);
            newProducedDocument.Reference = docSegment.DocumentReference;
            newProducedDocument.OtherInformation = docSegment.ComplimentOfInformation;
        }

        private static NctsProducedDocumentCode GetDocumentCode(PersistenceManager manager, string documentCode)
        {
            // The query selects the produced document codes equal to documentCode.
            var codeList =  manager.GetEntities<NctsProducedDocumentCode>(NctsProducedDocumentCodeQueries.GetNctsProducedDocumentCodeByCode(documentCode));
            // Zero matches and duplicates are both treated as invalid: two rows sharing a code
            // throw rather than one of them being picked.
            if (codeList.Count != 1) throw new InvalidOperationException(string.Format("Invalid produced document code {0}", documentCode));
            return codeList[0];
        }

        /// <summary>
        /// Qualifier values for DOC segments, followed by the previous-document type codes that
        /// GetPreviousDocumentType accepts.
        /// </summary>
        private const string previousDocumentQualifier = "190";
        private const string producedDocumentQualifier = "916";
        private const string previousDocumentTypeT1 = "T1";
        private const string previousDocumentTypeT2 = "T2";
        private const string previousDocumentTypeT2ATA = "T2ATA";
        private const string previousDocumentTypeT2CIM = "T2CIM";
        private const string previousDocumentTypeT2F = "T2F";
        private const string previousDocumentTypeT2L = "T2L";
        private const string previousDocumentTypeT2LF = "T2LF";
        private const string previousDocumentTypeT2SM = "T2SM";
        private const string previousDocumentTypeT2TIR = "T2TIR";
    }
}
