/*
 * Configures a read-only, single-select grid of contacts. A primary-contact image column, a
 * converter-built name, and telephone, email, mobile and job title columns show by default. Fax,
 * first name, last name and notes start hidden, and filter editing and grouping are turned off.
 */
using System;
using CYRETIX.Sequoia.BusinessObjectModel;
using static CYRETIX.Sequoia.BusinessObjectModel.EntityPropertyDescriptors;
using CYRETIX.Sequoia.Client.Crm.DataConverters;
using CYRETIX.Sequoia.Client.Crm.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;

namespace CYRETIX.Sequoia.Client.Crm.GridBuilders
{
    public class ContactListGridBuilder : GridBuilderBase
    {
        protected override void ConfigureColumns()
        {
            ContactPropertyDescriptor contact = EntityPropertyDescriptors.Contact;

            // The visible name comes from AccountContactDataConverter rather than from the
            // FirstName and LastName properties, which are offered separately as hidden columns
            // below.
            GridViewAdapter.AddColumn(
                Resources.ContactNameCaption,
                "UnboundContactListContactName",
                300).UnboundConverter(new AccountContactDataConverter()).
                DefaultPosition(10).ReadOnly(true).CreateColumn();

            // Added after the name but given position 5, so the 16-wide primary indicator shows
            // first; it cannot be filtered because the cell is an image.
            GridViewAdapter.AddColumn(
                String.Empty,
                "UnboundPrimaryContactColumn",
                16).DefaultPosition(5).UnboundImageConverter(
                    new ContactPrimaryIndicatorDataConverter()).AllowFilter(false).
                ReadOnly(true).CreateColumn();

            GridViewAdapter.AddColumn(
                Resources.ContactTelephoneCaption,
                contact.Telephone.Name,
                140).DefaultPosition(20).ReadOnly(true).CreateColumn();

            GridViewAdapter.AddColumn(
                Resources.ContactEmailCaption,
                contact.Email.Name,
                140).DefaultPosition(30).ReadOnly(true).CreateColumn();

            GridViewAdapter.AddColumn(
                Resources.ContactMobileCaption,
                contact.Mobile.Name,
                140).DefaultPosition(40).ReadOnly(true).CreateColumn();

            // The Job Title caption is bound to the contact's Position property.
            GridViewAdapter.AddColumn(
                Resources.ContactJobTitleCaption,
                contact.Position.Name,
                140).DefaultPosition(50).ReadOnly(true).CreateColumn();

            // These last four columns set no DefaultPosition and start hidden. They are not marked
            // ReadOnly at column level, but the grid as a whole is read-only.
            GridViewAdapter.AddColumn(
                Resources.ContactFaxCaption,
                contact.Fax.Name,
                140).DefaultVisible(false).CreateColumn();

            GridViewAdapter.AddColumn(
                Resources.ContactFirstNameCaption,
                contact.FirstName.Name,
                140).DefaultVisible(false).CreateColumn();

            GridViewAdapter.AddColumn(
                Resources.ContactLastNameCaption,
                contact.LastName.Name,
                140).DefaultVisible(false).CreateColumn();

            GridViewAdapter.AddColumn(
                Resources.ContactNotesCaption,
                contact.Notes.Name,
                300).DefaultVisible(false).CreateColumn();
        }

        protected override void ConfigureGridSettings()
        {
            GridViewAdapter.AllowMultipleRowSelect = false;
            GridViewAdapter.ShowBorder = false;
            GridViewAdapter.ReadOnly = true;
            GridViewAdapter.AllowBestFitOptions = false;
            GridViewAdapter.AllowGroupBy = false;
            GridViewAdapter.AllowFilterEditing = false;
        }
    }
}
