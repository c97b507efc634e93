/*
 * Formats a list of DEP headers as a fixed-width, paged plain-text reply. MakeResponse builds one
 * shared page header from the query and the first entry, then writes up to 15 rows per page and
 * ends each page with a numbered PAGE footer. Each row joins four fixed-width columns produced by
 * the static Get helpers. These fall back to spaces when the related declaration, job or SAD data
 * is absent, which keeps the columns aligned under the header's dashed ruler.
 */
using System;
using System.Linq;
using System.Text;
using CYRETIX.Sequoia.BusinessObjectModel;
using FensaFen.Persistence;
using PostSharp.Aspects;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Genral
{
    class GenerateInterrogationList
    {
        /// <summary>
        /// Takes the entries in list order and returns every page concatenated into one string. The
        /// list must hold at least one entry, because the page header reads the first one.
        /// </summary>
        internal string MakeResponse(EntityList<DepHeader> depHeaders, string originalQuery)
        {
            const int RowPerPage = 15;

            // Ceiling division: 31 entries give (30/15)+1 = 3 pages and 15 entries give 1. An
            // empty list also gives 1, because -1/15 truncates to 0.
            int amountOfPages = ((depHeaders.Count - 1)/RowPerPage) + 1;

            // Built once and repeated on each page, so every page shows the same sent time.
            string pageHeader = GeneratePageHeader(depHeaders, originalQuery);

            StringBuilder fullMessage = new StringBuilder();

            for (int index = 0; index < amountOfPages; index++)
            {
                fullMessage.Append(pageHeader);

                for (int innerIndex = 0; innerIndex < RowPerPage; innerIndex++)
                {
                    // Stops once the absolute index passes the end of the list; with 31 entries
                    // the third page starts at index 30 and prints only that one row.
                    if (depHeaders.Count > (index*RowPerPage) + innerIndex)
                        fullMessage.AppendLine(GenerateDepInformation(depHeaders[(index*RowPerPage) + innerIndex]));
                    else
                        break;
                }

                // The last page is marked END and the others MORE.., with the page number padded
                // to two digits, e.g. PAGE 01/MORE.. and then PAGE 03/END.
                fullMessage.AppendFormat(amountOfPages - 1 == index ? "PAGE {0}/END" : "PAGE {0}/MORE..", (index + 1).ToString("D2"));
                fullMessage.AppendLine();
            }

            string json = fullMessage.ToString();

            return json;
        }

        private static string GenerateDepInformation(DepHeader depHeader)
        {
            StringBuilder depInformation = new StringBuilder();

            // Columns are DUCR (35 characters), part (4), job information (24) and status,
            // separated by single spaces, matching the ruler widths in the page header.
            depInformation.Append(GetDucr(depHeader));
            depInformation.Append(" ");
            depInformation.Append(GetDucrPart(depHeader));
            depInformation.Append(" ");
            depInformation.Append(GetJobInformation(depHeader));
            depInformation.Append(" ");
            depInformation.Append(GetStatusOfEntry(depHeader));

            string information = depInformation.ToString();

            return information;
        }
        private static string GetStatusOfEntry(DepHeader depHeader)
        {
            string statusOfApproval;

            // A missing job header blanks the status even when a SAD response exists.
            if (depHeader.Declaration.JobHeader.IsBusinessObjectNull())
                statusOfApproval = " ";
            else
            {
                Declaration declaration = depHeader.Declaration;

                if (declaration.IsBusinessObjectNull() || declaration.SadHeader.IsBusinessObjectNull())
                    statusOfApproval = " ";
                else
                {
                    // Only the most recent acceptance response decides the status code; without
                    // one, a single space keeps the column width.
                    SadAcceptanceResponse sadAcceptanceResponse = declaration.SadHeader.GetLastResponse();

                    statusOfApproval = sadAcceptanceResponse.IsBusinessObjectNull()
                                           ? " "
                                           : sadAcceptanceResponse.StatusOfExportEntryCode;
                } 
            }

            return statusOfApproval;
        }
        private static string GetJobInformation(DepHeader depHeader)
        {
            string jobInformation;

            // The 24 spaces stand for the packages, description and destination columns plus their
            // two separators.
            if (depHeader.Declaration.JobHeader.IsBusinessObjectNull())
                jobInformation = new string(' ',24);
            else
            {
                string packages = new string(' ',4);
                string goodsDescription = new string(' ',15);
                string destination = new string(' ',3);

                if (depHeader.Declaration.JobHeader.Packages != null)
                {
                    int packageNr = depHeader.Declaration.JobHeader.Packages.Value;

                    // Right-aligns the count in four places, e.g. 50 becomes "  50". A count of
                    // more than four digits is not cut and pushes later columns to the right.
                    packages = packageNr.ToString().PadLeft(4,' ');
                }
                if (!string.IsNullOrEmpty(depHeader.Declaration.JobHeader.GoodsDescription))
                {
                    // Cuts or pads the description to exactly 15 characters so the destination
                    // column lines up.
                    if (depHeader.Declaration.JobHeader.GoodsDescription.Length > 15)
                        goodsDescription = depHeader.Declaration.JobHeader.GoodsDescription.Substring(0,15);       
                    else if (depHeader.Declaration.JobHeader.GoodsDescription.Length < 15)
                        goodsDescription = depHeader.Declaration.JobHeader.GoodsDescription.PadRight(15,' ');
                    else
                        goodsDescription = depHeader.Declaration.JobHeader.GoodsDescription;
                }
                // The port code is used as it stands, without padding or trimming, so only a
                // three-character code fills the aod column exactly.
                if (!depHeader.Declaration.JobHeader.Destination.IsBusinessObjectNull()
                    && !string.IsNullOrEmpty(depHeader.Declaration.JobHeader.Destination.IataPortCode))
                    destination = depHeader.Declaration.JobHeader.Destination.IataPortCode;

                jobInformation = string.Format("{0} {1} {2}", packages, goodsDescription, destination);
            }

            return jobInformation;
        }
        private static string GetDucrPart(DepHeader depHeader)
        {
            string ducrPart;

            if (depHeader.Declaration.IsBusinessObjectNull())
            {
                ducrPart = new string(' ', 4);
            }
            else
            {
                Declaration declaration = depHeader.Declaration;

                if (declaration.IsBusinessObjectNull() || declaration.SadHeader.IsBusinessObjectNull() ||
                    string.IsNullOrEmpty(declaration.SadHeader.DeclartionUcrPartNumber))
                {
                    ducrPart = new string(' ', 4);
                }
                else
                {
                    // Zero-pads the part number to three digits after a slash, e.g. "46" gives
                    // "/046". Longer numbers are not cut and widen the column.
                    ducrPart = "/" + declaration.SadHeader.DeclartionUcrPartNumber.PadLeft(3, '0');
                }
            }

            return ducrPart;
        }
        private static string GetDucr(DepHeader depHeader)
        {
            string ducr;

            if (depHeader.Declaration.JobHeader.IsBusinessObjectNull())
            {
                ducr = new string(' ', 35);
            }
            else
            {
                Declaration declaration = depHeader.Declaration;

                if (declaration.IsBusinessObjectNull())
                {
                    ducr = new string(' ', 35);
                }
                else if (!declaration.OfflineEntry.IsBusinessObjectNull()
                      && !declaration.IsDeleted
                      && !string.IsNullOrEmpty(declaration.OfflineEntry.ConsignmentReference))
                {
                    ducr = declaration.OfflineEntry.ConsignmentReference.PadRight(35);
                }
                else if (declaration.SadHeader.IsBusinessObjectNull() || string.IsNullOrEmpty(declaration.SadHeader.DeclarationUcr))
                {
                    ducr = new string(' ', 35);
                }
                else if (declaration.SadHeader.DeclarationUcr.Length > 35)
                {
                    ducr = declaration.SadHeader.DeclarationUcr.Substring(0, 35);
                }
                else if (declaration.SadHeader.DeclarationUcr.Length < 35)
                {
                    ducr = declaration.SadHeader.DeclarationUcr.PadRight(35, ' ');
                }
                else
                {
                    ducr = declaration.SadHeader.DeclarationUcr;
                }
            }

            return ducr;
        }
        private static string GeneratePageHeader(EntityList<DepHeader> depHeaders, string originalQuery)
        {
            //As seen in Cosi on 7-2-2013
            //DEP response for: user
            //From: 730BG{X} user   sent: 2/7/13 3:26:12 PM                    
            //ducr                                part  npx description     aod s
            //----------------------------------- ---- ---- --------------- --- -
            //2160SEBESF101230366                 /001 0001 VIS LLAP         NLD A
            //1110D43457704506                    /046 0100 WERKEN           NLD A
            //533805875564315                     /065 0001 NS 1989 SUPPORT  NLD A
            //2160SEBESC110531586                 /050 0050 ACRYLATE         GBP A

            StringBuilder fullHeader = new StringBuilder();

            // Echoes the query text that this reply answers.
            fullHeader.AppendFormat("DEP response for: {0}",originalQuery); //DEP response for: user
            fullHeader.AppendLine();
            // Joins the first entry's badge port code and role with no separator between them.
            // Then come 32 spaces and the current local time in the current culture's short
            // general date/time format.
            fullHeader.AppendFormat("From: {0}{1}{2} sent: {3}",
                                                                depHeaders[0].Badge.UnLocation.IataPortCode,
                                                                depHeaders[0].Badge.Role,
                                                                new string(' ',32),
                                                                DateTime.Now.ToString("g")); // From: 730BG{X} user   sent: 2/7/13 3:26:12 PM        
            fullHeader.AppendLine();
            // The column headings and dashed ruler mark the widths the row helpers produce: 35, 4,
            // 4, 15, 3 and 1.
            fullHeader.AppendLine("ducr                                part  npx description     aod s"); //ducr                                part  npx description     aod s
            fullHeader.AppendLine("----------------------------------- ---- ---- --------------- --- -"); //----------------------------------- ---- ---- --------------- --- -

            string completeHeader = fullHeader.ToString();

            return completeHeader;
        }
    }
}
