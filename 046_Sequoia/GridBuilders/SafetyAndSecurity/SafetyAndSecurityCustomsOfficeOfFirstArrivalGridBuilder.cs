/*
 * Lists code, port and traffic type in a small read-only, single-selection grid built on
 * SequoiaEntityGridBuilderBase. Captions and field names are literal strings rather than
 * descriptor names, so the fields must match the bound rows' property names exactly. Sorting,
 * column filtering, best-fit options, grouping and saving of customisations are turned off, but
 * column customisation itself stays allowed. Positions run 100, 200 and 300, and all three columns
 * are visible.
 */
using CYRETIX.Common;
using static CYRETIX.Sequoia.BusinessObjectModel.EntityPropertyDescriptors;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using System;
using System.ComponentModel;
using CYRETIX.Sequoia.Client.Core.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Enums;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;

namespace CYRETIX.Sequoia.Client.Core.GridBuilders.SafetyAndSecurity
{
    public class SafetyAndSecurityCustomsOfficeOfFirstArrivalGridBuilder : SequoiaEntityGridBuilderBase
    {
        protected override void ConfigureColumns()
        {
            GridViewAdapter.AddColumn("Code", "Code", 60)
               .DefaultPosition(100).DefaultVisible(true).CreateColumn();
            GridViewAdapter.AddColumn("Port", "Port", 160)
               .DefaultPosition(200).DefaultVisible(true).CreateColumn();
            // Caption and field differ here: the caption has a space for display, while
            // TrafficType is the bound name.
            GridViewAdapter.AddColumn("Traffic Type", "TrafficType", 80)
               .DefaultPosition(300).DefaultVisible(true).CreateColumn();
        }

        protected override void ConfigureGridSettings()
        {
            GridViewAdapter.AllowMultipleRowSelect = false;
            GridViewAdapter.ShowBorder = true;
            GridViewAdapter.ShowRecordIndicator = false;
            GridViewAdapter.ReadOnly = true;
            GridViewAdapter.AllowColumnFiltering = false;
            GridViewAdapter.AllowBestFitOptions = false;
            GridViewAdapter.AllowColumnCustomisation = true;
            GridViewAdapter.AllowSort = false;
            GridViewAdapter.AllowCustomisationSaving = false;
            GridViewAdapter.AllowGroupBy = false;
        }
    }
}
