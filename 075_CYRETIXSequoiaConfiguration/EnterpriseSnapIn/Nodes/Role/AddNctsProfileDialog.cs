/*
 * Lets the user pick one NctsProfile from a list the caller passes in. The combo box shows each
 * profile's ProfileDescription and carries its NctsProfileID as the value. Clicking OK looks that
 * ID up in the same list and stores the match in ProfileToAdd, which the caller reads once the
 * dialog closes with OK.
 */
using System.Collections.Generic;
using System.Windows.Forms;

using CYRETIX.Common;
using CYRETIX.Sequoia.SecurityObjectModel;

namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Role
{
    public partial class AddNctsProfileDialog : Form
    {
        private readonly List<NctsProfile> m_Profiles;

        public NctsProfile ProfileToAdd { get; private set; }

        public AddNctsProfileDialog(List<NctsProfile> profiles)
        {
            InitializeComponent();
            m_Profiles = profiles;

            bsProfiles.DataSource = profiles;
            cboProfiles.DataSource = bsProfiles;
            cboProfiles.DisplayMember = Utilities.GetMemberName<NctsProfile>(x => x.ProfileDescription);
            cboProfiles.ValueMember = Utilities.GetMemberName<NctsProfile>(x => x.NctsProfileID);
        }

        private void AcceptButtonClickHandler(object sender, System.EventArgs e)
        {
            // SelectedValue is unboxed as a Guid, so an item must be selected. Find returns null
            // if no profile has that ID.
            ProfileToAdd = m_Profiles.Find(profile => profile.NctsProfileID == (System.Guid)cboProfiles.SelectedValue);
        }
    }
}
