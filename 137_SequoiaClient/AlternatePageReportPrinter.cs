/*
 * Turns a report held as base64-encoded page images into GDI+ images and hands them to a print
 * job. Print calls ConvertToImage on ReportOutput, which decodes each entry and, when the printer
 * is not duplex, keeps only every other one. The resulting list goes to IPrintJob.Print along with
 * this report and the printer, and every image is disposed afterwards. ReportOutput must be set
 * before Print, because the conversion reads its length.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.PrintService;

namespace CYRETIX.Sequoia.Reporting.PrintService
{
    public class AlternatePageReportPrinter : IReportPrinter
    {
         [NonSerialized]
         private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(typeof(AlternatePageReportPrinter));

        public string[] ReportOutput { get; set; }
        public IReportData ReferenceData { get; set; }
        

        /// <summary>
        /// The finally block disposes each image even when printJob.Print throws, so the job must
        /// be done with the images by the time it returns.
        /// </summary>
        public void Print(IPrintJob printJob, IPrinter printerToUse)
        {
            Logger.Debug("Printing potential duplex report");
            var imagePrint = new List<Image>(ConvertToImage(ReportOutput,printerToUse.PrintDuplex));

            try
            {
                Logger.Debug("Calling 'Print' on the IPrinter");
                printJob.Print(imagePrint, this, printerToUse);
                Logger.Debug("Finished calling 'Print' on the IPrinter");
            }
            finally
            {
                foreach (var image in imagePrint)
                {
                    Logger.Debug("Disposing an image");
                    image.Dispose();
                    Logger.Debug("Disposed an image");
                }
            }
        }

        /// <summary>
        /// Returns a new list that the caller owns and must dispose. With printDuplex false, the
        /// extra increment at the end of each pass skips one entry, so five strings yield entries
        /// 0, 2 and 4, which is three images; with printDuplex true, all five are converted.
        /// </summary>
        protected static IEnumerable<Image> ConvertToImage(string[] reportOutput,bool printDuplex)
        {
            Logger.Debug("Converting to an image");
            var resolvedImages = new List<Image>();
            for (var i = 0; i < reportOutput.Length; i++)
            {
                Logger.Debug("Getting image hash code");
                // Taken before decoding so the error log can identify the failing entry without
                // writing out the whole string; the decode sits outside the try, so only stream
                // and image failures are logged with it.
                var checkSumCheck =reportOutput[i].GetHashCode();

                Logger.Debug("Converting base 64 string to bytes");
                var byt = Convert.FromBase64String(reportOutput[i]);
                try
                {
                    
                    Logger.Debug("Creating memory stream");
                    var ms = new MemoryStream(byt, 0, byt.Length);
                    ms.Position = 0;
                    Image image;
                    // the stream must stay open for the lifetime of the image (GDI+ requirement)
                    {
                       
                        try
                        {
                            Logger.Debug("Converting memorystream content to a metafile");
                            image = Image.FromStream(ms);
                            Logger.Debug("Adding Metafile");
                        }
                        catch (ArgumentException)
                        {
                            Logger.Debug("Converting memorystream content to an Image");
                            // The first attempt may have advanced the stream, so it is rewound
                            // before the second Image.FromStream call.
                            ms.Position = 0;
                            image = System.Drawing.Image.FromStream(ms);
                            Logger.Trace("Adding Image");
                        }

                     
                    }

                   
                    Logger.Debug("Adding image to list");
                    resolvedImages.Add(image);
                }
                catch (Exception ex)
                {
                    // Logs the hash with the exception and rethrows, which abandons the remaining
                    // entries.
                    Logger.ErrorFormat("CheckSum is {0}", ex, checkSumCheck);
                    throw;
                }
                if (!printDuplex){
                    Logger.Debug("Not printing duplex: skip next page");
                    i++;
                }
            }
            Logger.Debug(x => x.Message("Number of images to print is {0}", resolvedImages.Count));

            return resolvedImages;
        }
    }
}
