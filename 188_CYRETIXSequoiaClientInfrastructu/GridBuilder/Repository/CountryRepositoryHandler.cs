/*
 * Sets lookup rules for country fields: exactly two uppercase letters, matched against the ISO
 * code column and looked up among active countries. The lookup can be filtered by ISO code and
 * country name.
 */
using System.ComponentModel;
using CYRETIX.Sequoia.BusinessObjectModel;
using static CYRETIX.Sequoia.BusinessObjectModel.EntityPropertyDescriptors;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Properties;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;

namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder.Repository
{
    public class CountryRepositoryHandler : RepositoryHandlerBase
    {
        public CountryRepositoryHandler()
        {
            var item = EntityPropertyDescriptors.Country;

            HandleQuestionMark = true;
            AutoTab = true;
            MaxLength = 2;
            ShowPlaceHolders = false;
            UseMaskAsDisplayFormat = true;
            MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            // Accepts "GB" but rejects "gb" and "G".
            EditMask = @"^[A-Z]{2}$";
            MatchColumn = item.IsoCode.Name;
            Title = Resources.CountryRepositoryLookupCaption;
            Description = Resources.CountryRepositoryLookupDescription;
            // The lookup offers only the rows returned by the active-country query.
            Query = CountryQueries.GetAllActiveCountries();


            FilterColumns = new[] {
                                      item.IsoCode.Name,
                                      item.CountryName.Name
                                  };
        }
    }
}
