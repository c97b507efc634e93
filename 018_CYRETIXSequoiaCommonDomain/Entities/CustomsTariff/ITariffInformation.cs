using System;

namespace CYRETIX.Sequoia.Common.Domain.Entities.CustomsTariff
{
    public interface ITariffInformation : ISequoiaEntity
    {
        DateTime VersionDate { get; set; }

        string VersionNumber { get; set; }

        string CopyrightInformation { get; set; }

        string AssemblyVersion { get; set; }

        bool Volumes1And3Licensed { get; set; }
    }
}
