/*
 * Holds fixed GUID identifiers for six job kinds (air, ocean and road, each split into import and
 * export) so other code can compare a job's type id against them.
 */
using System;

namespace CYRETIX.Sequoia.JobService.Constants
{
    public static class JobType
    {
        public static Guid AirImport = new Guid("A851D7FB-E561-49A0-BAF8-9E0700BC5C19");
        public static Guid AirExport = new Guid("D2B00043-D838-4D5C-8E39-9E0700BCAE40");
        public static Guid OceanImport = new Guid("EA5E49E6-3270-42AD-8C69-9E0700BD40FD");
        public static Guid OceanExport = new Guid("6D8611C7-AB74-4781-B78B-9E0700BD4E15");
        public static Guid RoadImport = new Guid("6E8E5E62-5646-497A-BE01-A0CC99628EC4");
        public static Guid RoadExport = new Guid("F99CE6B5-70BB-45A3-B909-04B782CA7331");
    }
}
