/*
 * Serves as an empty payload encoded as a single zero byte. Deserialize accepts only that exact
 * byte and returns null otherwise.
 */
using System.Buffers;
using ADM.Common.Http;
using ADM.Common.Interfaces;

namespace CYRETIX.Common.Ipc.Models;

public class IpcEmpty : IAdmStreamSerializable<IpcEmpty>
{
    public byte[] Serialize() => [ 0 ];

    public static IpcEmpty? Deserialize(Memory<byte> buffer)
    {
        return buffer.Length == 1 && buffer.Span[0] == 0 ? new IpcEmpty() : null;
    }
}
