/*
 * Checks the installation metadata in the state bag before the organisation is written. It
 * collects every failed check instead of stopping at the first one: a missing organisation name,
 * EORI or configuration connection string each add one error. An empty list means the data may be
 * upserted.
 */
using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.OrganisationTask
{
    public class OrganisationValidator : IOrganisationValidator
    {
        public IList<IErrorDetail> Validate(IDictionary<String, object> stateBag)
        {
            var errorDetails = new List<IErrorDetail>();
            // Throws if the key is missing or holds another type; the presenter catches this and
            // reports it as a generic error.
            var installationMetaData = (IInstallationMetaData)stateBag["InstallationMetaDataKey"];
            if (string.IsNullOrEmpty(installationMetaData.OrganisationName))
            {
                errorDetails.Add(new ErrorDetail(InstallStateEnum.Error, "The Organisation Name is mandatory."));
            }
            if (string.IsNullOrEmpty(installationMetaData.OrganisationEori))
            {
                errorDetails.Add(new ErrorDetail(InstallStateEnum.Error, "The EORI is mandatory."));
            }
            if (string.IsNullOrEmpty(installationMetaData.SequoiaDbConfigurationConnectionString))
            {
                errorDetails.Add(new ErrorDetail(InstallStateEnum.Error, "Cannot update the database without a connection string."));
            }

            return errorDetails;
        }
    }

}
