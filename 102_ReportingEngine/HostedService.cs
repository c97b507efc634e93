/*
 * Describes one service to host: a log label, its implementation type and its contract type.
 */
using System;
using System.ServiceModel.Channels;

namespace CYRETIX.Sequoia.Reporting.ReportEngine
{
    internal class HostedService
    {
        public string Description { get; set; }
        public Type ServiceType { get; set; }
        public Type ContractType { get; set; }
    }
}
