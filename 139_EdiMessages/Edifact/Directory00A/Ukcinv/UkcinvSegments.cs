/*
 * Defines two AUT segment classes for UKCINV messages, each bound to the character set it is
 * given. The agent details segment validates its ValidRegex properties and then writes AUT, role
 * and location, separated by IS3 and ended by IS4. The submit role segment only parses, reading
 * the role from a two-component split. Role setters upper-case their input, but the location is
 * stored as given.
 */
using System;
using System.Globalization;
using System.Text;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.EdiMessages.Properties;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory00A.Ukcinv
{
    [Serializable]
    public class UkcinvAutAgentDetailsSegment : AbstractSegmentBase
    {
        private string m_AgentRole;
        private string m_AgentLocation;

        [ValidRegex(@"^[A-Za-z0-9]{1,12}$", true)]
        public string AgentRole
        {
            get { return m_AgentRole; }
            // Keeps null as null and upper-cases anything else with invariant rules, so "agt"
            // becomes "AGT".
            set { m_AgentRole = value == null ? null : value.ToUpper(CultureInfo.InvariantCulture); }
        }

        [ValidRegex(@"^[A-Za-z0-9]{1,12}$", true)]
        public string AgentLocation
        {
            get { return m_AgentLocation; }
            set { m_AgentLocation = value; }
        }

        internal UkcinvAutAgentDetailsSegment(IEdiCharacterSet characterSet) : base(characterSet)
        {
        }

        public override string BuildSegment()
        {
            // Checks the ValidRegex rules before any text is produced.
            PropertyValidator.Validate(this);

            StringBuilder segment = new StringBuilder();
            // If either value is set, both positions are written, so an empty role gives "AUT" IS3
            // IS3 "LOC" IS4.
            if (!String.IsNullOrEmpty(AgentLocation) || !String.IsNullOrEmpty(AgentRole))
            {
                segment.Append("AUT");
                segment.Append(CharacterSet.IS3);
                segment.Append(AgentRole);
                segment.Append(CharacterSet.IS3);
                segment.Append(AgentLocation);
                segment.Append(CharacterSet.IS4);
            
            }
            // Returns an empty string when both role and location are empty.
            return segment.ToString();
        }
    }
    
    [Serializable]
    public class UkcinvAutSubmitRoleSegment : AbstractSegmentBase
    {
        private string m_SubmitRole;

        [ValidRegex(@"^[A-Za-z0-9]{1,12}$", true)]
        public string SubmitRole
        {
            get { return m_SubmitRole; }
            set { m_SubmitRole = value == null ? null : value.ToUpper(CultureInfo.InvariantCulture); }
        }

        internal UkcinvAutSubmitRoleSegment(IEdiCharacterSet characterSet) : base(characterSet)
        {
        }

        public override void ParseSegment(string segment)
        {
            // Splits the segment into two components and takes the second as the role.
            string[] segmentComponents = EdiSplitter.SplitSegmentExact(segment, CharacterSet, 2);
            
            // Sets the field directly, bypassing the setter, so a parsed role is not upper-cased.
            m_SubmitRole = segmentComponents[1];
        }
    }
}
