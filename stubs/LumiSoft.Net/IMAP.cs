// Stand-in for LumiSoft.Net's IMAP data types (LumiSoft.Net is served by no registry here): only what
// VellaRio.NET/VELLATRA_EMAIL uses, mapped onto MailKit's fetch items and flags.
using MailKit;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace LumiSoft.Net
{
    /// <summary>Event data carrying one value.</summary>
    public class EventArgs<T> : EventArgs
    {
        public EventArgs(T value)
        {
            Value = value;
        }
        public T Value { get; private set; }
    }
}

namespace LumiSoft.Net.IMAP
{
    /// <summary>An untagged server response.</summary>
    public abstract class IMAP_r_u { }

    /// <summary>One LIST answer: a folder's full name.</summary>
    public class IMAP_r_u_List : IMAP_r_u
    {
        public IMAP_r_u_List(string folderName)
        {
            FolderName = folderName;
        }
        public string FolderName { get; private set; }
    }

    /// <summary>One FETCH answer; a part that was not asked for is null.</summary>
    public class IMAP_r_u_Fetch : IMAP_r_u
    {
        internal IMAP_r_u_Fetch(IMessageSummary summary, Stream rfc822)
        {
            UID = new IMAP_t_Fetch_r_i_Uid(summary.UniqueId.Id);
            if (summary.Envelope != null)
                Envelope = new IMAP_t_Fetch_r_i_Envelope(summary.Envelope.Subject);
            if (rfc822 != null)
                Rfc822 = new IMAP_t_Fetch_r_i_Rfc822(rfc822);
        }
        public IMAP_t_Fetch_r_i_Uid UID { get; private set; }
        public IMAP_t_Fetch_r_i_Envelope Envelope { get; private set; }
        public IMAP_t_Fetch_r_i_Rfc822 Rfc822 { get; private set; }
    }

    public class IMAP_t_Fetch_r_i_Uid
    {
        internal IMAP_t_Fetch_r_i_Uid(long uid) { UID = uid; }
        public long UID { get; private set; }
    }

    public class IMAP_t_Fetch_r_i_Envelope
    {
        internal IMAP_t_Fetch_r_i_Envelope(string subject) { Subject = subject; }
        /// <summary>Decoded subject, null when the message has none.</summary>
        public string Subject { get; private set; }
    }

    public class IMAP_t_Fetch_r_i_Rfc822
    {
        internal IMAP_t_Fetch_r_i_Rfc822(Stream stream) { Stream = stream; }
        /// <summary>The whole message as the server holds it.</summary>
        public Stream Stream { get; private set; }
    }

    /// <summary>A FETCH data item.</summary>
    public abstract class IMAP_t_Fetch_i
    {
        internal readonly MessageSummaryItems Item;
        internal IMAP_t_Fetch_i(MessageSummaryItems item) { Item = item; }
    }
    public class IMAP_t_Fetch_i_Envelope : IMAP_t_Fetch_i { public IMAP_t_Fetch_i_Envelope() : base(MessageSummaryItems.Envelope) { } }
    public class IMAP_t_Fetch_i_Flags : IMAP_t_Fetch_i { public IMAP_t_Fetch_i_Flags() : base(MessageSummaryItems.Flags) { } }
    public class IMAP_t_Fetch_i_InternalDate : IMAP_t_Fetch_i { public IMAP_t_Fetch_i_InternalDate() : base(MessageSummaryItems.InternalDate) { } }
    public class IMAP_t_Fetch_i_Rfc822Size : IMAP_t_Fetch_i { public IMAP_t_Fetch_i_Rfc822Size() : base(MessageSummaryItems.Size) { } }
    public class IMAP_t_Fetch_i_Uid : IMAP_t_Fetch_i { public IMAP_t_Fetch_i_Uid() : base(MessageSummaryItems.UniqueId) { } }
    /// <summary>The whole message (read by IMAP_Client.Fetch as a stream).</summary>
    public class IMAP_t_Fetch_i_Rfc822 : IMAP_t_Fetch_i { public IMAP_t_Fetch_i_Rfc822() : base(MessageSummaryItems.None) { } }

    /// <summary>A sequence or UID set such as "1:*", "7" or "1,4:6"; "*" is the last message.</summary>
    public class IMAP_t_SeqSet
    {
        internal List<Tuple<long, long>> Ranges = new List<Tuple<long, long>>();

        public static IMAP_t_SeqSet Parse(string value)
        {
            IMAP_t_SeqSet set = new IMAP_t_SeqSet();
            foreach (string item in value.Split(','))
            {
                string[] ends = item.Split(':');
                set.Ranges.Add(Tuple.Create(Number(ends[0]), Number(ends[ends.Length - 1])));
            }
            return set;
        }

        static long Number(string s)
        {
            return s == "*" ? long.MaxValue : long.Parse(s);
        }
    }

    /// <summary>How StoreMessageFlags changes the flags (only adding is used).</summary>
    public enum IMAP_Flags_SetType
    {
        Add
    }

    /// <summary>Message flags by their IMAP names, e.g. \Deleted.</summary>
    public class IMAP_t_MsgFlags
    {
        public const string Deleted = "\\Deleted";

        public IMAP_t_MsgFlags(params string[] flags)
        {
            Flags = flags.Aggregate(MessageFlags.None, (a, f) => a | (MessageFlags)Enum.Parse(typeof(MessageFlags), f.TrimStart('\\'), true));
        }
        internal MessageFlags Flags { get; private set; }
    }
}
