// Written for the build: the Simple MAPI mail message beside RecipientType, which 177's EmailProvider fills with files and
// shows (the user's mail client opens a new message with them attached). MAPISendMail is Windows' (mapi32.dll); where it
// is missing, or the mail client fails, ShowDialog throws MapiMailException, which the caller logs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;

namespace CYRETIX.Common.MapiMail
{
    /// <summary>
    /// ShowDialog throws this when the MAPI library or entry point is missing, or when MAPISendMail
    /// returns an error other than success or a user cancel.
    /// </summary>
    public class MapiMailException : Exception
    {
        public MapiMailException(string message) : base(message) { }
        public MapiMailException(string message, Exception innerException) : base(message, innerException) { }
    }

    public class MapiMailMessage
    {
        /// <summary>
        /// MAPI_LOGON_UI lets MAPI prompt for a logon, and MAPI_DIALOG shows the message for
        /// editing instead of sending it silently.
        /// </summary>
        private const int MAPI_LOGON_UI = 0x1, MAPI_DIALOG = 0x8, SUCCESS_SUCCESS = 0, MAPI_USER_ABORT = 1;

        public MapiMailMessage() { }

        public MapiMailMessage(string subject, string body)
        {
            Subject = subject;
            Body = body;
        }

        public string Subject { get; set; }
        public string Body { get; set; }
        /// <summary>
        /// Each entry is a full file path; the attachment's display name is taken from its file
        /// name part.
        /// </summary>
        public List<string> Files { get; } = new List<string>();
        /// <summary>
        /// The RecipientType key is cast directly to the MAPI recipient class, so its values must
        /// match MAPI's numbering.
        /// </summary>
        public List<KeyValuePair<RecipientType, string>> Recipients { get; } = new List<KeyValuePair<RecipientType, string>>();

        /// <summary>Opens a new message in the user's mail client with the subject, body, recipients and files.</summary>
        public void ShowDialog()
        {
            var message = new MapiMessage { subject = Subject, noteText = Body };
            // Every unmanaged block is recorded here, so the finally clause frees it even when
            // marshalling or MAPISendMail throws.
            var allocated = new List<IntPtr>();
            try
            {
                message.fileCount = Files.Count;
                // A position of -1 attaches the file without placing it in the body text.
                message.files = Allocate(Files, f => new MapiFileDesc { position = -1, path = f, name = Path.GetFileName(f) }, allocated);
                message.recipCount = Recipients.Count;
                message.recips = Allocate(Recipients, r => new MapiRecipDesc { recipClass = (int)r.Key, name = r.Value }, allocated);
                int error;
                try
                {
                    // A null session and window handle let MAPI open its own session, with the
                    // logon prompt allowed.
                    error = MAPISendMail(IntPtr.Zero, IntPtr.Zero, message, MAPI_LOGON_UI | MAPI_DIALOG, 0);
                }
                catch (Exception ex) when (ex is DllNotFoundException || ex is EntryPointNotFoundException)
                {
                    throw new MapiMailException("There is no Simple MAPI mail client on this machine.", ex);
                }
                // A user who closes the dialog without sending gets MAPI_USER_ABORT, which is
                // treated as a normal outcome.
                if (error != SUCCESS_SUCCESS && error != MAPI_USER_ABORT)
                {
                    throw new MapiMailException(string.Format("MAPISendMail failed with error {0}.", error));
                }
            }
            finally
            {
                allocated.ForEach(Marshal.FreeHGlobal);
            }
        }

        /// <summary>
        /// Lays the items out as one contiguous array of TStruct; for example, with three files the
        /// third struct starts at block + 2 × size. An empty list yields a null pointer, which
        /// matches its count of zero.
        /// </summary>
        private static IntPtr Allocate<TItem, TStruct>(List<TItem> items, Func<TItem, TStruct> make, List<IntPtr> allocated)
        {
            if (items.Count == 0)
            {
                return IntPtr.Zero;
            }
            var size = Marshal.SizeOf(typeof(TStruct));
            var block = Marshal.AllocHGlobal(size * items.Count);
            allocated.Add(block);
            for (var i = 0; i < items.Count; i++)
            {
                // fDeleteOld is false because the block is freshly allocated and holds no earlier
                // structures to release.
                Marshal.StructureToPtr(make(items[i]), new IntPtr(block.ToInt64() + i * size), false);
            }
            return block;
        }

        /// <summary>
        /// Being a class, MapiMessage is passed to MAPISendMail as a pointer, and its field order
        /// must match the Simple MAPI message layout.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        private class MapiMessage
        {
            public int reserved;
            public string subject;
            public string noteText;
            public string messageType;
            public string dateReceived;
            public string conversationID;
            public int flags;
            public IntPtr originator;
            public int recipCount;
            public IntPtr recips;
            public int fileCount;
            public IntPtr files;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        private struct MapiFileDesc
        {
            public int reserved;
            public int flags;
            public int position;
            public string path;
            public string name;
            public IntPtr type;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        private struct MapiRecipDesc
        {
            public int reserved;
            public int recipClass;
            public string name;
            public string address;
            public int eIDSize;
            public IntPtr entryID;
        }

        /// <summary>
        /// The ANSI entry point is used, matching the ANSI marshalling of the strings in every
        /// structure above.
        /// </summary>
        [DllImport("MAPI32.DLL", CharSet = CharSet.Ansi)]
        private static extern int MAPISendMail(IntPtr session, IntPtr hwnd, MapiMessage message, int flags, int reserved);
    }
}
