// Stand-in for LumiSoft.Net's IMAP client (LumiSoft.Net is served by no registry here): only the members
// that VellaRio.NET/VELLATRA_EMAIL calls, handing the work to MailKit's ImapClient.
// Certificates: no callback is set here, so MailKit on net48 checks them through the caller's
// ServicePointManager.ServerCertificateValidationCallback when one is set (as System.Net.Mail does for
// VELLATRA_EMAIL.SendMail), else through its own default check (a self-signed certificate is refused).
using LumiSoft.Net.IMAP;
using MailKit;
using MailKit.Net.Imap;
using MailKit.Security;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace LumiSoft.Net.TCP
{
    /// <summary>Base of the clients: IMAP_Client inherits Connect from it.</summary>
    public abstract class TCP_Client : IDisposable
    {
        /// <summary>Connects to host:port, with an implicit TLS handshake when ssl is true.</summary>
        public abstract void Connect(string host, int port, bool ssl);
        public abstract void Dispose();
    }
}

namespace LumiSoft.Net.SMTP.Client
{
    /// <summary>VELLATRA_EMAIL names this namespace but sends through System.Net.Mail and MailKit: nothing here is called.</summary>
    internal static class SMTP_Client { }
}

namespace LumiSoft.Net.IMAP.Client
{
    /// <summary>One IMAP session: connect, STARTTLS, login, list and select folders, fetch, flag and expunge.</summary>
    public class IMAP_Client : LumiSoft.Net.TCP.TCP_Client
    {
        readonly ImapClient client = new ImapClient();
        string host;
        int port;
        IMailFolder selected;

        // MailKit picks plain or STARTTLS when it connects, so only an implicit TLS connection is made here;
        // the others wait for StartTls() or the first command.
        public override void Connect(string host, int port, bool ssl)
        {
            this.host = host;
            this.port = port;
            if (ssl)
                client.Connect(host, port, SecureSocketOptions.SslOnConnect);
        }

        public void StartTls()
        {
            client.Connect(host, port, SecureSocketOptions.StartTls);
        }

        ImapClient Session()
        {
            if (!client.IsConnected)
                client.Connect(host, port, SecureSocketOptions.None);
            return client;
        }

        public void Login(string user, string password)
        {
            Session().Authenticate(user, password);
        }

        /// <summary>Every folder of the account (VELLATRA_EMAIL passes null; a LIST pattern is not supported).</summary>
        public IMAP_r_u_List[] GetFolders(string filter)
        {
            if (filter != null)
                throw new NotSupportedException("GetFolders: only null (all folders)");
            return client.GetFolders(Personal()).Select(f => new IMAP_r_u_List(f.FullName)).ToArray();
        }

        public char FolderSeparator
        {
            get { return Personal().DirectorySeparator; }
        }

        // The folder namespaces are known only after a login.
        FolderNamespace Personal()
        {
            if (!Session().IsAuthenticated)
                throw new ServiceNotAuthenticatedException("The IMAP session is not logged in.");
            return client.PersonalNamespaces[0];
        }

        public void SelectFolder(string folder)
        {
            selected = Session().GetFolder(folder);
            selected.Open(FolderAccess.ReadWrite);
        }

        /// <summary>Fetches the items of each message in seqSet (UIDs when uid is true, else sequence numbers)
        /// from the selected folder and hands each message to callback.</summary>
        public void Fetch(bool uid, IMAP_t_SeqSet seqSet, IMAP_t_Fetch_i[] items, EventHandler<EventArgs<IMAP_r_u>> callback)
        {
            MessageSummaryItems what = items.Aggregate(MessageSummaryItems.UniqueId, (a, i) => a | i.Item);
            bool rfc822 = items.Any(i => i is IMAP_t_Fetch_i_Rfc822);
            foreach (IMessageSummary summary in Summaries(uid, seqSet, what))
            {
                MemoryStream raw = null;
                if (rfc822)
                {
                    raw = new MemoryStream();
                    using (Stream s = selected.GetStream(summary.UniqueId))
                        s.CopyTo(raw);
                }
                callback(this, new EventArgs<IMAP_r_u>(new IMAP_r_u_Fetch(summary, raw)));
            }
        }

        IList<IMessageSummary> Summaries(bool uid, IMAP_t_SeqSet seqSet, MessageSummaryItems what)
        {
            List<IMessageSummary> all = new List<IMessageSummary>();
            foreach (Tuple<long, long> r in seqSet.Ranges)
            {
                if (uid)
                    all.AddRange(selected.Fetch(new UniqueIdRange(new UniqueId((uint)r.Item1),
                        r.Item2 == long.MaxValue ? UniqueId.MaxValue : new UniqueId((uint)r.Item2)), what));
                else if (selected.Count > 0)
                    all.AddRange(selected.Fetch((int)r.Item1 - 1, r.Item2 == long.MaxValue ? -1 : (int)r.Item2 - 1, what));
            }
            return all;
        }

        public void StoreMessageFlags(bool uid, IMAP_t_SeqSet seqSet, IMAP_Flags_SetType setType, IMAP_t_MsgFlags msgFlags)
        {
            IList<UniqueId> uids = Summaries(uid, seqSet, MessageSummaryItems.UniqueId).Select(s => s.UniqueId).ToList();
            if (uids.Count > 0)
                selected.Store(uids, new StoreFlagsRequest(StoreAction.Add, msgFlags.Flags) { Silent = true });
        }

        /// <summary>Removes every message of the selected folder that carries \Deleted.</summary>
        public void Expunge()
        {
            selected.Expunge();
        }

        public override void Dispose()
        {
            if (client.IsConnected)
                client.Disconnect(true);
            client.Dispose();
        }
    }
}
