using System;
using System.Collections.Generic;
using System.Linq;

namespace CYRETIX.Sequoia.Gateways.Helios.HeliosContracts.RequestFactory
{
    public static class StreamExtensionMethods
    {
        /// <remarks>
        /// Reads the data from the supplied stream and returns it as a byte array.
        /// Throws a <see cref="LimitExceededException"/> if the amount of data exceeds the <c>maxAmountToRead</c> value.
        /// </remarks>
        public static byte[] ReadBytesToLimit(this System.IO.Stream stream, int bufferSize, int maxAmountToRead)
        {
            var totalAmountOfDataRead = 0;

            var allData = new List<byte>();
            if (stream != null)
            {
                var buffer = new byte[bufferSize];

                int bytesRead;
                while ((bytesRead = stream.Read(buffer, 0, buffer.Length)) > 0)
                {
                    var totalAmountOfDataReadIfUpToThisPoint = totalAmountOfDataRead + bytesRead;

                    if (totalAmountOfDataRead + bytesRead > maxAmountToRead)
                        throw new LimitExceededException($"{nameof(maxAmountToRead)} exceeded");

                    allData.AddRange(buffer.Take(bytesRead));

                    totalAmountOfDataRead = totalAmountOfDataReadIfUpToThisPoint;
                }
            }
            return allData.ToArray();
        }
    }

    /// <summary>
    /// An exception that is thrown if a limit was exceeded. 
    /// </summary>
    public class LimitExceededException : Exception
    {
        /// <summary>
        /// Initializes a new limit exceeded exception.
        /// </summary>
        /// <param name="message">
        /// The message describing the exception.
        /// </param>
        public LimitExceededException(string message) : base(message)
        {
        }
    }
}
