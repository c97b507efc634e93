/*
 * Contract for converting user setting values to strings and back, with CanSerialise reporting
 * which types are handled.
 */
using System;
using DevExpress.XtraGrid.Columns;
using CYRETIX.Sequoia.Client.Data.Contracts.Domain;

namespace CYRETIX.Sequoia.Client.Infrastructure.UserSettingsSerialisers
{
    public interface IUserSettingSerialiser
    {
        bool CanSerialise(Type type);
        T Deserialise<T>(string serialisedValue);
        string Serialise(object deserialisedValue);
    }
}
