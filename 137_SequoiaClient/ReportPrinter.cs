using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.PrintService;

namespace CYRETIX.Sequoia.Reporting.PrintService {
   /// <summary>
   /// Represents a suitable format for a report that is ready for printing.
   /// </summary>
   public class ReportPrinter : IReportPrinter {
      [NonSerialized]
      private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(typeof(ReportPrinter));

      /// <summary>
      /// The byte-format of this report.
      /// </summary>
      /// <value>The page bytes.</value>
      public string[] ReportOutput { get; set; }

      /// <summary>
      /// Gets the reference data.
      /// </summary>
      /// <value>The reference data.</value>
      public IReportData ReferenceData { get; set; }

      /// <summary>
      /// Print something.
      /// </summary>
      /// <param name="printJob">The print job.</param>
      /// <param name="printerToUse">The printer to use.</param>
      public virtual void Print(IPrintJob printJob, IPrinter printerToUse) {
         IList<Image> images = new List<Image>(ConvertToImage(ReportOutput));

         // ReSharper disable ConvertToUsingDeclaration
         try {
            printJob.Print(images, this, printerToUse);
         } finally {
            foreach (Image image in images) {
               image.Dispose();
            }
         }

         // ReSharper restore ConvertToUsingDeclaration
      }

      /// <summary>
      /// Converts the specified pages.
      /// </summary>
      /// <param name="reportOutput">The report output.</param>
      /// <returns></returns>
      /// <exception cref="FormatException">Any item in <paramref name="reportOutput"/> is not in the correct format.</exception>
      protected static IEnumerable<Image> ConvertToImage(string[] reportOutput) {
         IList<Image> images = new List<Image>();

         foreach (string item in reportOutput) {
            // calculating and adding our instance checksum to the message to be printed;
            // allows us to track the exact same report by simply viewing the log files.

            int checkSum = item.GetHashCode();

            byte[] pageBytes = Convert.FromBase64String(item);

            // ReSharper disable ConvertToUsingDeclaration
            try {
               Image image;
               // the stream must stay open for the lifetime of the image (GDI+ requirement)
               var memoryStream = new MemoryStream(pageBytes, 0, pageBytes.Length);
               {
                  memoryStream.Position = 0;
                  try {
                     image = Image.FromStream(memoryStream);
                     Logger.Trace("Adding Metafile");
                  } catch (ArgumentException) {
                     memoryStream.Position = 0;
                     image = Image.FromStream(memoryStream);
                     Logger.Trace("Adding Image");
                  }
               }

               images.Add(image);
            } catch (Exception ex) {
               Logger.ErrorFormat("CheckSum is {0}", ex, checkSum);
               throw;
            }

            // ReSharper restore ConvertToUsingDeclaration
         }

         Logger.DebugFormat("Number of images to print is {0}", images.Count);

         return images;
      }
   }
}
