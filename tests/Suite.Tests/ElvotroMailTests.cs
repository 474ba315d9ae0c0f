/*
 * Checks the program's mailbox jobs against a mail server over plain connections, with account and
 * ports taken from MAIL_* environment variables or local defaults. A separate VELLATRA_EMAIL
 * client on the same account finds, reads, sends and deletes mails, so the tests see what the
 * program pushed and feed it mails to receive. Each test runs Bind first, so the notebook holds
 * the account. A random tag in the subjects lets Listed count only this instance's mails.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using VellaRio.NET;
using Xunit;
using static Suite.Tests.FendedorTests;

namespace Suite.Tests
{
    /// <summary>
    /// The notes program's remote notes through Frm_Main: the mailbox settings, pushing the current note and receiving
    /// remote notes from the loopback mail servers of .ci/mail.sh (MAIL_* settings as in EmailTests, plain connections).
    /// </summary>
    public class ElvotroMailTests : IClassFixture<ElvotroTests.TempProgram>, IDisposable
    {
        static string Env(string name, string value) => Environment.GetEnvironmentVariable(name) ?? value;
        /// <summary>
        /// Each setting comes from its MAIL_* environment variable, falling back to a local
        /// default.
        /// </summary>
        static readonly string Host = Env("MAIL_HOST", "localhost"), User = Env("MAIL_USER", "note@vellatra.test"), Psw = Env("MAIL_PSW", "note-psw");
        /// <summary>
        /// int.Parse throws during type initialisation if a port variable is not a number.
        /// </summary>
        static readonly int ImapPort = int.Parse(Env("MAIL_IMAP_PORT", "10143")), SmtpPort = int.Parse(Env("MAIL_SMTP_PORT", "10025"));
        /// <summary>
        /// Eight hex characters of a new GUID, put into subjects so the searches count only this
        /// instance's mails.
        /// </summary>
        readonly string tag = Guid.NewGuid().ToString("N").Substring(0, 8);
        /// <summary>
        /// IMAP and SMTP run on one host, both without encryption, matching what Bind types.
        /// </summary>
        readonly VELLATRA_EMAIL box = new VELLATRA_EMAIL(User, Psw, Host, EncryptionMethod.NO, ImapPort, Host, EncryptionMethod.NO, SmtpPort);
        readonly ElvotroTests app;

        public ElvotroMailTests(ElvotroTests.TempProgram program) { app = new ElvotroTests(program); }
        public void Dispose()
        {
            app.Dispose();
            // The IMAP client may not exist if no search ran, hence the null check.
            box.LE_Imap_Client?.Dispose();
        }

        /// <summary>
        /// Unlike the files tests, the program namespace is prefixed to every name here.
        /// </summary>
        void On(string type, Action<Form> answer) { app.answers.On["ELVOTRO." + type] = answer; }
        void Menu(string item) { app.F<ToolStripItem>(item).PerformClick(); }

        /// <summary>邮箱设置, filled in as the user does.</summary>
        void Bind()
        {
            // The SelectedIndex is the enum's value: EncryptionMethod.NO, which the notebook then
            // stores as "0" for IMAP_MODE and SMTP_MODE.
            On("Frm_Email", f =>
            {
                Field<TextBox>(f, "tBox_User").Text = User;
                Field<TextBox>(f, "tBox_Show").Text = "Note";
                Field<TextBox>(f, "tBox_Psw").Text = Psw;
                Field<TextBox>(f, "tBox_Imap").Text = Field<TextBox>(f, "tBox_Smtp").Text = Host;
                Field<ComboBox>(f, "cBox_ImapMode").SelectedIndex = Field<ComboBox>(f, "cBox_SmtpMode").SelectedIndex = (int)EncryptionMethod.NO;
                Field<NumericUpDown>(f, "nUD_ImapPort").Value = ImapPort;
                Field<NumericUpDown>(f, "nUD_SmtpPort").Value = SmtpPort;
                Field<Button>(f, "btn_OK").PerformClick();
            });
            Menu("邮箱设置ToolStripMenuItem");
        }

        /// <summary>The mails whose subject holds the text, once count of them have arrived.</summary>
        List<long> Listed(string text, int count)
        {
            // Polls up to 40 times, 250 ms apart (about 10 s), until the inbox search returns
            // exactly count mails. Each search must report no error, and the final assert fails on
            // too few or too many.
            for (int i = 0; i < 40; i++)
            {
                Assert.Equal("", box.GetMailList_Inbox(text));
                if (box.LE_MailList.lsUID.Count == count) break;
                Thread.Sleep(250);
            }
            Assert.Equal(count, box.LE_MailList.lsUID.Count);
            // ToList gives a new list, so later searches on box leave it unchanged.
            return box.LE_MailList.lsUID.ToList();
        }

        [Fact]
        public void MailboxSettings_AreKeptInTheNotebook_AndTheShownNoteIsPushed()
        {
            Bind();
            DataRow r = app.Notebook("SELECT * FROM EMAIL").Rows.Cast<DataRow>().Single();
            // The password is kept as typed, and the ports as text.
            Assert.Equal(new object[] { User, Psw, Host, "0", ImapPort.ToString(), "0", SmtpPort.ToString() },
                new[] { "USER", "PSW", "IMAP", "IMAP_MODE", "IMAP_PORT", "SMTP_MODE", "SMTP_PORT" }.Select(c => r[c]));
            Assert.Equal("当前绑定：" + User, app.F<ToolStripMenuItem>("当前绑定ToolStripMenuItem").Text);

            string note = app.NewNote("push " + tag, "pushed body");
            app.Pick(note);
            Menu("推送到邮箱ToolStripMenuItem");
            // The pushed mail's subject carries "[VELLATRA NOTE]" and the note's title in
            // brackets; the tag makes the match single.
            long uid = Listed("[VELLATRA NOTE][push " + tag + "]", 1).Single();
            Assert.Equal("", box.GetMailMsg_Uid(uid));
            Assert.Equal("修改码：" + note + "\r\n－－－－－－－－－－\r\n正文：\r\npushed body", box.LE_MailMsg.BodyText.TrimEnd());
            // Deleted so the mailbox does not keep the test's mail.
            box.DeleteMail_Uid(uid);
        }

        [Fact]
        public void RemoteNotes_AreSavedAsNewNotes_OverwriteOrAppendTheirNote_AndAreDeletedOrCleared()
        {
            Bind();
            string note = app.NewNote("target", "old");
            // [NEW] is followed by a title. [EDIT] is followed by the note's GUID, in brackets for
            // a cover and bare for an append.
            string add = "[ELVOTRO][NEW]r" + tag, cover = "[ELVOTRO][EDIT][" + note + "]", append = "[ELVOTRO][EDIT]" + note,
                del = "[ELVOTRO][NEW]d" + tag, clear = "[ELVOTRO][NEW]c" + tag;
            // The HTML flag is set only for a body starting with "<".
            foreach (var m in new[] { (add, "remote body"), (cover, "<p>new text</p>"), (append, "more text"), (del, "x"), (clear, "y") })
                Assert.Equal("", box.SendMail(m.Item1, m.Item2, null, new List<string> { User }, m.Item2.StartsWith("<")));   // the cover is sent as HTML only
            // The three [NEW] subjects carry the tag, and the two [EDIT] subjects carry the note's
            // GUID.
            Listed(tag, 3);
            Listed(note, 2);

            var seen = new List<string>();
            On("Frm_Remote", f =>
            {
                var list = Field<ListBox>(f, "lBox_List");
                // Selecting a subject shows that mail's title and body, which are recorded before
                // the button is pressed.
                Action<string, string> act = (subject, button) =>
                {
                    list.SelectedIndex = list.Items.IndexOf(subject);   // fetches the body
                    seen.Add(Field<TextBox>(f, "tBox_Title").Text + "|" + Field<TextBox>(f, "tBox_Body").Text.TrimEnd());
                    Field<Button>(f, button).PerformClick();
                };
                act(add, "btn_Add");
                act(cover, "btn_Cover");
                act(append, "btn_Append");
                act(del, "btn_Del");   // answered Yes
                // After four mails are handled the clear mail remains, and the clear button
                // empties the list.
                Assert.Contains(clear, list.Items.Cast<string>());
                Field<Button>(f, "btn_Clear").PerformClick();
                Assert.Empty(list.Items);
                f.Close();
            });
            Menu("从邮箱中收取ToolStripMenuItem");

            // For [EDIT] mails the title shown is the note's GUID, and the HTML body is shown as
            // "new text".
            Assert.Equal(new[] { "r" + tag + "|remote body", note + "|new text", note + "|more text", "d" + tag + "|x" }, seen);
            // The received note is saved with the label "#远程笔记".
            Assert.Equal("remote body", app.Notebook("SELECT BODY FROM MAIN WHERE TITLE='r" + tag + "' AND LABEL='#远程笔记'").Rows[0][0].ToString().TrimEnd());
            Assert.Equal(new[] { "new text", "－－－－－远程笔记追加－－－－－", "more text" },
                app.Notebook("SELECT BODY FROM MAIN WHERE GUID='" + note + "'").Rows[0][0].ToString().Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries));
            // Three history rows: the first save, the cover and the append.
            Assert.Equal(3, app.Notebook("SELECT * FROM EDIT WHERE MAINGUID='" + note + "'").Rows.Count);
            // Every mail of the test, handled or cleared, is gone from the inbox.
            Listed(tag, 0);
            Listed(note, 0);
        }
    }
}
