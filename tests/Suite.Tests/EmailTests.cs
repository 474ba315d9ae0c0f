/*
 * Runs the mail class end to end against local IMAP and SMTP servers, whose host, account and
 * ports come from environment variables with fallbacks. Each test builds a mailbox through Mailbox
 * and sends mails to the account itself with a fresh random tag in the subject. It then polls the
 * tag-filtered inbox listing until the mails arrive, asserts on them, and deletes them through
 * Clear. A static counter, bumped by the process-wide certificate callback, shows whether a TLS
 * handshake happened. Library calls report failure as a non-empty string, which Ok turns into an
 * assertion.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using VellaRio.NET;
using Xunit;

namespace Suite.Tests
{
    /// <summary>VELLATRA_EMAIL against the loopback mail servers of .ci/mail.sh (MAIL_* settings, same defaults).</summary>
    public class EmailTests
    {
        /// <summary>
        /// The fallback is used only when the variable is unset; a variable set to an empty string
        /// is returned as is.
        /// </summary>
        static string Env(string name, string value) { return Environment.GetEnvironmentVariable(name) ?? value; }
        static readonly string Host = Env("MAIL_HOST", "localhost"), User = Env("MAIL_USER", "note@vellatra.test"), Psw = Env("MAIL_PSW", "note-psw");
        /// <summary>
        /// int.Parse runs during type initialization, so a non-numeric port variable makes the
        /// class unusable. DownPort defaults to port 1, where the down-server test expects nothing
        /// to be listening.
        /// </summary>
        static readonly int ImapPort = int.Parse(Env("MAIL_IMAP_PORT", "10143")), ImapsPort = int.Parse(Env("MAIL_IMAPS_PORT", "10993")),
            SmtpPort = int.Parse(Env("MAIL_SMTP_PORT", "10025")), SmtpsPort = int.Parse(Env("MAIL_SMTPS_PORT", "10465")), DownPort = int.Parse(Env("MAIL_DOWN_PORT", "1"));
        /// <summary>
        /// Tests read this only as a before/after difference around one action, never as an
        /// absolute count.
        /// </summary>
        static int handshakes;

        // The servers' certificate is self-signed: accept it, and count the TLS handshakes.
        static EmailTests()
        {
            // The callback is process-wide and accepts every certificate. The counting relies on
            // the mail class's TLS connections consulting this callback.
            ServicePointManager.ServerCertificateValidationCallback = (s, c, ch, e) => { Interlocked.Increment(ref handshakes); return true; };
        }

        /// <summary>
        /// Only SSL selects the implicit-TLS port; NO and TLS both use the plain port. For example,
        /// imap SSL with defaults connects to 10993, and imap TLS connects to 10143.
        /// </summary>
        static VELLATRA_EMAIL Mailbox(EncryptionMethod imap = EncryptionMethod.NO, EncryptionMethod smtp = EncryptionMethod.NO, string psw = null)
        {
            return new VELLATRA_EMAIL(User, psw ?? Psw, Host, imap, imap == EncryptionMethod.SSL ? ImapsPort : ImapPort, Host, smtp, smtp == EncryptionMethod.SSL ? SmtpsPort : SmtpPort);
        }

        static void Ok(string result)
        {
            // An empty string means success; any other text is shown in the failure message.
            Assert.True(result == "", "mail server: " + result + " (are the servers of .ci/mail.sh running?)");
        }

        /// <summary>
        /// Yields the fixed prefix plus the first 8 hex digits of a new GUID, so runs do not see
        /// each other's mails when listing by tag.
        /// </summary>
        static string NewTag() { return "[ELVOTRO][" + Guid.NewGuid().ToString("N").Substring(0, 8) + "]"; }

        static void Send(VELLATRA_EMAIL box, string subject, string body = "b", Dictionary<string, string> attachments = null)
        {
            // The only recipient is the account itself, so the mail lands back in the same inbox.
            Ok(box.SendMail(subject, body, attachments, new List<string> { User }));
        }

        /// <summary>Lists until count mails carry the tag (delivery takes a moment).</summary>
        static void WaitListed(VELLATRA_EMAIL box, string tag, int count)
        {
            // Polls up to 40 times, 250 ms apart, which is about 10 s. When count is 0, the >=
            // check passes at once, so a single listing decides.
            for (int i = 0; i < 40; i++)
            {
                Ok(box.GetMailList_Inbox(tag));
                if (box.LE_MailList.lsUID.Count >= count) break;
                Thread.Sleep(250);
            }
            // Requires an exact match, so extra mails carrying the tag also fail the test.
            Assert.Equal(count, box.LE_MailList.lsUID.Count);
        }

        static void Clear(VELLATRA_EMAIL box, params string[] tags)
        {
            foreach (string tag in tags)
            {
                // Results are not checked here, so cleanup never hides the test's own assertion.
                box.GetMailList_Inbox(tag);
                // Deletes over a copy of the uid list rather than the live one.
                foreach (long uid in box.LE_MailList.lsUID.ToList()) box.DeleteMail_Uid(uid);
            }
            // The null check covers a mailbox that never opened an IMAP connection.
            if (box.LE_Imap_Client != null) box.LE_Imap_Client.Dispose();
        }

        [Theory]
        [InlineData(EncryptionMethod.NO)]
        [InlineData(EncryptionMethod.SSL)]
        [InlineData(EncryptionMethod.TLS)]
        public void SendMail_ToOneself_WithAttachment(EncryptionMethod smtp)
        {
            string tag = NewTag();
            var box = Mailbox(smtp: smtp);
            using (var t = new TempRoot())
            {
                File.WriteAllText(t.P("a.txt"), "x");
                int before = handshakes;
                // The non-ASCII subject and body check that such text survives the round trip; the
                // attachment maps a name to a file path.
                Send(box, tag + "标题", "正文", new Dictionary<string, string> { { "a.txt", t.P("a.txt") } });
                // A handshake must occur exactly when SMTP uses encryption. Listing uses plain
                // IMAP, so only the send can count.
                Assert.Equal(smtp != EncryptionMethod.NO, handshakes > before);
                WaitListed(box, tag, 1);
                Assert.Equal(tag + "标题", box.LE_MailList.lsTitle[0]);
            }
            // Runs after the temporary folder is disposed, so mail cleanup does not depend on it.
            Clear(box, tag);
        }

        [Theory]
        [InlineData(EncryptionMethod.NO)]
        [InlineData(EncryptionMethod.SSL)]
        [InlineData(EncryptionMethod.TLS)]
        public void GetMailList_Inbox_KeepsOnlyTaggedMails(EncryptionMethod imap)
        {
            string tag = NewTag(), other = NewTag();
            var box = Mailbox(imap);
            Send(box, tag + "1");
            // A mail with another tag, sent in between, must not appear in the first listing.
            Send(box, other + "x");
            Send(box, tag + "2");
            // Taken after the plain-SMTP sends, so the difference measures only the IMAP listing.
            int before = handshakes;
            WaitListed(box, tag, 2);
            Assert.Equal(imap != EncryptionMethod.NO, handshakes > before);
            // Sorted because the test does not fix the listing order.
            Assert.Equal(new[] { tag + "1", tag + "2" }, box.LE_MailList.lsTitle.OrderBy(s => s));
            Assert.True(box.LE_MailList.lsUID[0] != box.LE_MailList.lsUID[1]);
            Ok(box.GetMailList_Inbox(other));
            Assert.Equal(new[] { other + "x" }, box.LE_MailList.lsTitle);
            Clear(box, other, tag);
        }

        [Fact]
        public void GetMailMsg_Uid_ReadsBodyAndAttachment()
        {
            string tag = NewTag();
            var box = Mailbox(EncryptionMethod.SSL, EncryptionMethod.SSL);
            using (var t = new TempRoot())
            {
                // The values cycle through i*7 truncated to a byte; for example, i=37 gives 259,
                // which is 3. A byte-exact comparison therefore catches any corruption.
                byte[] data = Enumerable.Range(0, 3000).Select(i => (byte)(i * 7)).ToArray();
                File.WriteAllBytes(t.P("src.bin"), data);
                Send(box, tag, "修改码：1\r\n正文：\r\n第二行", new Dictionary<string, string> { { "笔记.bin", t.P("src.bin") } });
                WaitListed(box, tag, 1);

                // A uid 1000 past the one just listed is expected to return a fixed error text.
                Assert.Equal("非法uid", box.GetMailMsg_Uid(box.LE_MailList.lsUID[0] + 1000));
                Ok(box.GetMailMsg_Uid(box.LE_MailList.lsUID[0]));
                Assert.Equal("修改码：1\r\n正文：\r\n第二行", box.LE_MailMsg.BodyText);
                // Encodings are compared by WebName ("utf-8") rather than by object identity.
                Assert.Equal(Encoding.UTF8.WebName, box.LE_MailMsg.BodyTextEncoding.WebName);
                Assert.Equal(new[] { "笔记.bin" }, box.LE_MailMsg.lsAttachmentName);
                // Index 0 saves the first attachment under its own name inside the given folder;
                // errors arrive through the out string.
                string saved = box.SaveAttach(t.P("out"), 0, out string err);
                Ok(err);
                Assert.Equal(data, File.ReadAllBytes(t.P("out", "笔记.bin")));
                // Index 1 is past the single attachment, so the method returns an empty path and a
                // fixed error text.
                Assert.Equal("", box.SaveAttach(t.P("out"), 1, out err));
                Assert.Equal("附件列表序号非法", err);
            }
            Clear(box, tag);
        }

        [Fact]
        public void DeleteMail_Uid_RemovesThatMailOnly()
        {
            string tag = NewTag();
            var box = Mailbox(EncryptionMethod.TLS);
            // a folder under the inbox, as other mail programs make: the inbox is still listed once
            using (var imap = new MailKit.Net.Imap.ImapClient())
            {
                // A separate MailKit client on the plain port makes a subfolder of the inbox; true
                // asks for a folder that can hold messages.
                imap.Connect(Host, ImapPort, MailKit.Security.SecureSocketOptions.None);
                imap.Authenticate(User, Psw);
                var sub = imap.Inbox.Create("Sub", true);
                try
                {
                    Send(box, tag + "1");
                    Send(box, tag + "2");
                    WaitListed(box, tag, 2);
                    // Titles and uids are parallel lists, so the title's index picks the matching
                    // uid whatever the listing order.
                    int n = box.LE_MailList.lsTitle.IndexOf(tag + "1");
                    Ok(box.DeleteMail_Uid(box.LE_MailList.lsUID[n]));
                    Assert.Equal("非法uid", box.DeleteMail_Uid(-1));
                    WaitListed(box, tag, 1);
                    Assert.Equal(tag + "2", box.LE_MailList.lsTitle[0]);
                }
                finally { sub.Delete(); }
            }
            Clear(box, tag);
        }

        [Fact]
        public void ClearAll_DeletesEveryListedMail()
        {
            string tag = NewTag();
            var box = Mailbox();
            for (int i = 0; i < 3; i++) Send(box, tag + i);
            WaitListed(box, tag, 3);
            // as the remote-notes window clears: every uid of the last listing
            for (int i = 0; i < box.LE_MailList.lsUID.Count; i++)
                Ok(box.DeleteMail_Uid(box.LE_MailList.lsUID[i]));
            // A count of 0 needs a single listing that is already empty.
            WaitListed(box, tag, 0);
            box.LE_Imap_Client.Dispose();
        }

        [Fact]
        public void WrongPasswordAndServerDown_GiveErrorText()
        {
            var wrong = Mailbox(psw: "wrong");
            // IMAP must name the authentication failure, while SMTP only has to return some error
            // text.
            string imapErr = wrong.GetMailList_Inbox("[ELVOTRO]"), smtpErr = wrong.SendMail("s", "b", null, new List<string> { User });
            Assert.Contains("Authentication failed", imapErr);
            Assert.NotEqual("", smtpErr);
            // A failed listing must leave the uid list empty.
            Assert.Empty(wrong.LE_MailList.lsUID);
            // No null check, because the test expects a client object to exist even after failed
            // authentication.
            wrong.LE_Imap_Client.Dispose();

            var down = new VELLATRA_EMAIL(User, Psw, Host, EncryptionMethod.NO, DownPort, Host, EncryptionMethod.NO, DownPort);
            // Both protocols point at the down port, where connecting is expected to be refused.
            Assert.Contains("refused", down.GetMailList_Inbox("[ELVOTRO]"));
            Assert.NotEqual("", down.SendMail("s", "b", null, new List<string> { User }));
            // A fresh mailbox that has never listed has no IMAP client, so reading a message
            // returns a fixed error text.
            Assert.Equal("IMAP_Client对象为空", Mailbox().GetMailMsg_Uid(1));
        }
    }
}
