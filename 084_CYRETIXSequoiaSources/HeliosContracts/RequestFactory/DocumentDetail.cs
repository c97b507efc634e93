/*
 * Holds three settable values for one document: a file name, a store Guid and a content stream.
 */
using System;
using System.IO;

namespace CYRETIX.Sequoia.Gateways.Helios.HeliosContracts.RequestFactory
{
    public class DocumentDetail
    {
        public string Filename { get; set; }
        public Guid DocumentStoreId { get; set; }

        public Stream DocumentStream { get; set; }
    }
}
