/*
 * Wraps one mail account so it can send over SMTP and read, save attachments from and delete inbox
 * messages over IMAP. GetMailList_Inbox opens the shared IMAP connection on first use, selects the
 * inbox and fills LE_MailList with subjects and UIDs. GetMailMsg_Uid and DeleteMail_Uid then need
 * that connection and accept only UIDs from that list, and SaveAttach reads the LE_MailMsg that
 * GetMailMsg_Uid filled. The fetch callbacks write straight into those shared fields, so both
 * fetching methods empty them first. Failures come back as error strings, empty on success, and
 * CheckSmtp chains a send, a filtered list and a delete to test a round trip.
 */
using LumiSoft.Net;
using LumiSoft.Net.IMAP;
using LumiSoft.Net.IMAP.Client;
using LumiSoft.Net.Mail;
using LumiSoft.Net.MIME;
using LumiSoft.Net.SMTP.Client;
using LumiSoft.Net.TCP;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;

namespace VellaRio.NET
{
    /// <summary>
    /// Holds the account's server settings plus the state carried between calls: the open IMAP
    /// client, the last listed inbox and the last fetched message.
    /// </summary>
    public class VELLATRA_EMAIL
    {
        /// <summary>
        /// Only stores the settings; no connection is made until a method needs one.
        /// </summary>
        public VELLATRA_EMAIL(string lE_USER, string lE_PSW,
                            string lE_IMAP, EncryptionMethod lE_IMAP_MODE, int lE_IMAP_PORT,
                            string lE_SMTP, EncryptionMethod lE_SMTP_MODE, int lE_SMTP_PORT)
        {
            LE_USER = lE_USER;
            LE_PSW = lE_PSW;
            LE_IMAP = lE_IMAP;
            LE_IMAP_MODE = lE_IMAP_MODE;
            LE_IMAP_PORT = lE_IMAP_PORT;
            LE_SMTP = lE_SMTP;
            LE_SMTP_MODE = lE_SMTP_MODE;
            LE_SMTP_PORT = lE_SMTP_PORT;
        }
        /// <summary>
        /// Used as the login name, the From address and CheckSmtp's recipient, so it must be a full
        /// mail address for sending to work.
        /// </summary>
        public string LE_USER { get; set; }
        public string LE_PSW { get; set; }
        //IMAP
        public string LE_IMAP { get; set; }
        /// <summary>
        /// SSL makes Connect use TLS from the start, TLS connects in plain text and then calls
        /// StartTls before Login, and NO does neither.
        /// </summary>
        public EncryptionMethod LE_IMAP_MODE { get; set; }
        public int LE_IMAP_PORT { get; set; }

        //SMTP
        public string LE_SMTP { get; set; }
        /// <summary>
        /// SSL sends through MailKit with SslOnConnect, TLS sets EnableSsl on the System.Net.Mail
        /// client, and NO sends in plain text.
        /// </summary>
        public EncryptionMethod LE_SMTP_MODE { get; set; }
        public int LE_SMTP_PORT { get; set; }

        /// <summary>
        /// Created and logged in by GetMailList_Inbox on its first call, then reused;
        /// CheckAccount_Imap opens its own client and never sets this.
        /// </summary>
        public IMAP_Client LE_Imap_Client { get; set; }

        /// <summary>
        /// Index i of lsTitle and lsUID describe the same message; the whole object is replaced on
        /// every GetMailList_Inbox call.
        /// </summary>
        public EMailList LE_MailList { get; set; }

        /// <summary>
        /// Filled by GetMailMsg_Uid and read by SaveAttach; null until GetMailMsg_Uid first runs.
        /// </summary>
        public EMailMsg LE_MailMsg { get; set; }

        private void pImap_Fetch_Inbox_All_List(object sender, EventArgs<IMAP_r_u> e)
        {
            if (e.Value is IMAP_r_u_Fetch)
            {
                IMAP_r_u_Fetch fetch = (IMAP_r_u_Fetch)e.Value;
                LE_MailList.lsUID.Add(fetch.UID.UID);
                LE_MailList.lsTitle.Add(fetch.Envelope.Subject != null ? fetch.Envelope.Subject : "<none>");
            }
        }
        /// <summary>
        /// Runs for each FETCH response of GetMailMsg_Uid, parses the whole RFC 822 message and
        /// appends into the LE_MailMsg that method has just emptied.
        /// </summary>
        private void pImap_Fetch_MailMsg(object sender, EventArgs<IMAP_r_u> e)
        {
            if (e.Value is IMAP_r_u_Fetch)
            {
                IMAP_r_u_Fetch fetch = (IMAP_r_u_Fetch)e.Value;
                // We need to move stream position to start.
                fetch.Rfc822.Stream.Position = 0;
                Mail_Message mime = Mail_Message.ParseFromStream(fetch.Rfc822.Stream);
                fetch.Rfc822.Stream.Dispose();

                foreach (MIME_Entity entity in mime.Attachments)
                {  
                    // Entity and name are appended in the same pass, so lsAttachment[i] and
                    // lsAttachmentName[i] always match; SaveAttach bounds-checks one list and
                    // reads both.
                    LE_MailMsg.lsAttachment.Add(entity);

                    if (entity.ContentDisposition != null && entity.ContentDisposition.Param_FileName != null)
                    {
                        LE_MailMsg.lsAttachmentName.Add(entity.ContentDisposition.Param_FileName);
                    }
                    else
                    {
                        LE_MailMsg.lsAttachmentName.Add("untitled");
                    }
                }
                // Bodies and encodings are overwritten rather than appended, so if several FETCH
                // responses arrive the last one wins.
                LE_MailMsg.BodyText = mime.BodyText;
                LE_MailMsg.BodyHtmlText = mime.BodyHtmlText;
                LE_MailMsg.BodyTextEncoding = mime.BodyTextEncoding;
                LE_MailMsg.BodyHtmlTextEncoding = mime.BodyHtmlTextEncoding;
            }
        }

        /// <summary>
        /// Attachments maps the name the recipient sees to a local file path and may be null. Any
        /// failure, such as a malformed address, an unreadable file or a refused login, is caught
        /// and its message returned; success returns "".
        /// </summary>
        public string SendMail(string Subject, string Body, Dictionary<string, string> Attachments, List<string> To, bool IsBodyHtml = false)
        {
            try
            {
                //Smtp客户端
                System.Net.Mail.SmtpClient client = new System.Net.Mail.SmtpClient(LE_SMTP, LE_SMTP_PORT);
                client.Credentials = new System.Net.NetworkCredential(LE_USER, LE_PSW);
                // TLS sets EnableSsl (STARTTLS); SSL is sent through MailKit below.
                client.EnableSsl = LE_SMTP_MODE == EncryptionMethod.NO ? false : true;
                //MailMessage邮件对象
                System.Net.Mail.MailMessage mMailMessage = new System.Net.Mail.MailMessage();
                mMailMessage.SubjectEncoding = System.Text.Encoding.UTF8; //这里非常重要，如果你的邮件标题包含中文，这里一定要指定，否则对方收到的极有可能是乱码。
                mMailMessage.BodyEncoding = System.Text.Encoding.UTF8;//这里非常重要，如果你的邮件标题包含中文，这里一定要指定，否则对方收到的极有可能是乱码。
                mMailMessage.Priority = System.Net.Mail.MailPriority.Normal;//邮件优先级 
                mMailMessage.IsBodyHtml = IsBodyHtml; //是否是HTML邮件 
                //邮件发信人
                mMailMessage.From = new System.Net.Mail.MailAddress(LE_USER);
                //邮件标题
                mMailMessage.Subject = Subject;
                //邮件内容  
                mMailMessage.Body = Body;
                //添加邮件收件人(可以添加多个收件人)
                foreach (string emailaddress in To)
                {
                    mMailMessage.To.Add(emailaddress);
                }

                if (Attachments != null)
                {
                    foreach (string key in Attachments.Keys)
                    {
                        // The dictionary value is read as a file path, and the key becomes both
                        // Name and the disposition file name, so {"report.pdf": "C:\\tmp\\a1.pdf"}
                        // arrives as report.pdf.
                        System.Net.Mail.Attachment attch = new System.Net.Mail.Attachment(Attachments[key]);
                        attch.Name = key;/*附件显示的名字*/
                        attch.ContentDisposition.FileName = key;
                        mMailMessage.Attachments.Add(attch);
                    }
                }
                //执行邮件发送
                //发送邮件：SSL 是连上即 TLS（如 465 端口），System.Net.Mail 只会 STARTTLS，交给 MailKit
                if (LE_SMTP_MODE == EncryptionMethod.SSL)
                {
                    using (MailKit.Net.Smtp.SmtpClient sslClient = new MailKit.Net.Smtp.SmtpClient())
                    {
                        sslClient.Connect(LE_SMTP, LE_SMTP_PORT, MailKit.Security.SecureSocketOptions.SslOnConnect);
                        sslClient.Authenticate(LE_USER, LE_PSW);
                        // The MailMessage built above is converted for MimeKit, so one set of
                        // subject, body and attachment steps serves both sending paths.
                        sslClient.Send(MimeKit.MimeMessage.CreateFromMailMessage(mMailMessage));
                        sslClient.Disconnect(true);
                    }
                }
                else
                    client.Send(mMailMessage);
                //调用Dispose()或close()放可解决
                mMailMessage.Dispose();
                return "";
            }
            catch (Exception e)
            {
                return e.Message;
            }
        }
        /// <summary>
        /// Tests the login on a separate connection that is never stored in LE_Imap_Client; returns
        /// "" when Login succeeds, otherwise the exception text, so the "CheckFalse" default is
        /// overwritten on both paths.
        /// </summary>
        public string CheckAccount_Imap()
        {
            string error = "CheckFalse";

            IMAP_Client client = new IMAP_Client();
            try
            {
                client.Connect(LE_IMAP, LE_IMAP_PORT, LE_IMAP_MODE == EncryptionMethod.SSL);
                if (LE_IMAP_MODE == EncryptionMethod.TLS)
                {
                    client.StartTls();
                }
                client.Login(LE_USER, LE_PSW);

                error = "";
            }
            catch (Exception x)
            {
                error = x.Message;
                client.Dispose();
            }
            return error;
        }
        public string GetMailList_Inbox(string FilterString = null)
        {
            // Reset before the try, so after any failure callers see an empty list rather than
            // results from an earlier call.
            LE_MailList = new EMailList(new List<string>(), new List<long>());

            try
            {
                // The connection is made once and reused by later calls and by the read and delete
                // methods.
                if (LE_Imap_Client == null)
                {
                    LE_Imap_Client = new IMAP_Client();
                    LE_Imap_Client.Connect(LE_IMAP, LE_IMAP_PORT, LE_IMAP_MODE == EncryptionMethod.SSL);

                    if (LE_IMAP_MODE == EncryptionMethod.TLS)
                    {
                        LE_Imap_Client.StartTls();
                    }
                    LE_Imap_Client.Login(LE_USER, LE_PSW);
                }
                IMAP_r_u_List[] folders = LE_Imap_Client.GetFolders(null);
                char folderSeparator = LE_Imap_Client.FolderSeparator;

                foreach (IMAP_r_u_List folder in folders)
                {
                    // Splitting on the server's separator compares whole segments: with '/' the
                    // name "Archive/Inbox" gives ["Archive","Inbox"] and matches, while "Inboxes"
                    // does not.
                    string[] folderParts = folder.FolderName.Split(new[] { folderSeparator });
                    string sInbox = "";
                    // The first folder whose path contains an inbox segment has the inbox selected
                    // and fetched, once; later reads and deletes by UID work in that folder.
                    if (folderParts.Contains("INBOX") || folderParts.Contains("inbox") || folderParts.Contains("Inbox"))
                    {
                        // When several spellings appear, INBOX wins over inbox, which wins over
                        // Inbox. Only the segment, not the full folder name, goes to SelectFolder,
                        // so "Archive/Inbox" selects "Inbox".
                        if (folderParts.Contains("INBOX"))
                        {
                            sInbox = "INBOX";
                        }
                        else if (folderParts.Contains("inbox"))
                        {
                            sInbox = "inbox";
                        }
                        else if (folderParts.Contains("Inbox"))
                        {
                            sInbox = "Inbox";
                        }
                        LE_Imap_Client.SelectFolder(sInbox);

                        // With false the set 1:* is read as sequence numbers, so every message in
                        // the folder is fetched; envelope, flags, date, size and UID are asked
                        // for, though the handler keeps only UID and subject.
                        LE_Imap_Client.Fetch(
                                false,
                                IMAP_t_SeqSet.Parse("1:*"),
                                new IMAP_t_Fetch_i[] {  new IMAP_t_Fetch_i_Envelope(),
                                                        new IMAP_t_Fetch_i_Flags(),
                                                        new IMAP_t_Fetch_i_InternalDate(),
                                                        new IMAP_t_Fetch_i_Rfc822Size(),
                                                        new IMAP_t_Fetch_i_Uid(),
                                },
                                new EventHandler<EventArgs<IMAP_r_u>>(pImap_Fetch_Inbox_All_List)
                                );
                        // The filter runs after the fetch. The match is case sensitive and uses a
                        // substring, so filter "ab" keeps the subject "xaby".
                        if (!string.IsNullOrEmpty(FilterString))
                        {
                            List<string> lsTitle = new List<string>();
                            List<long> lsUID = new List<long>();
                            for (int i = 0; i < LE_MailList.lsTitle.Count; i++)
                            {
                                if (LE_MailList.lsTitle[i].Contains(FilterString))
                                {
                                    lsTitle.Add(LE_MailList.lsTitle[i]);
                                    lsUID.Add(LE_MailList.lsUID[i]);
                                }
                            }
                            LE_MailList = new EMailList(lsTitle, lsUID);
                        }
                        // If no folder matches, the loop ends with nothing selected, the list
                        // stays empty and "" is returned.
                        break;
                    }
                }
                return "";
            }
            catch (Exception e)
            {
                return e.Message;
            }
        }
        public string GetMailMsg_Uid(long uid)
        {
            // Emptied before the checks, so after a failure SaveAttach sees no attachments instead
            // of an older message's.
            LE_MailMsg = new EMailMsg(new List<Object>(), new List<string>(), "");
            try
            {
                if (LE_Imap_Client == null)
                    return "IMAP_Client对象为空";

                // Only UIDs from the latest list, after its filter, are accepted, so
                // GetMailList_Inbox must run first.
                if (LE_MailList.lsUID.Contains(uid))
                {
                    // With true the set is read as a UID, and the whole RFC 822 message is fetched
                    // for parsing.
                    LE_Imap_Client.Fetch(
                            true,
                            IMAP_t_SeqSet.Parse(uid.ToString()),
                            new IMAP_t_Fetch_i[] {  new IMAP_t_Fetch_i_Rfc822(), },
                            new EventHandler<EventArgs<IMAP_r_u>>(pImap_Fetch_MailMsg)
                            );
                    return "";
                }
                else
                {
                    return "非法uid";
                }
            }
            catch (Exception e)
            {
                return e.Message;
            }
        }
        /// <summary>
        /// Returns the written file's path with error set to ""; on any failure returns "" and puts
        /// the reason in error.
        /// </summary>
        public string SaveAttach(string sFolder, int index, out string error)
        {
            try
            {
                if (LE_MailMsg == null)
                {
                    error = "邮件对象为空";
                    return "";
                }

                // Checking against the name list also bounds lsAttachment, since both grow in
                // pairs.
                if (index >= LE_MailMsg.lsAttachmentName.Count || index < 0)
                {
                    error = "附件列表序号非法";
                    return "";
                }

                if (!Directory.Exists(sFolder))
                    Directory.CreateDirectory(sFolder);

                MIME_Entity entity = (MIME_Entity)LE_MailMsg.lsAttachment[index];

                // GetFileName drops directory parts, so "../x/a.txt" becomes "a.txt"; names that
                // leave nothing usable, ".", or ".." are saved as "untitled".
                string file_Name = Path.GetFileName(LE_MailMsg.lsAttachmentName[index]);
                if (string.IsNullOrEmpty(file_Name) || file_Name == "." || file_Name == "..")
                    file_Name = "untitled";

                // WriteAllBytes replaces any existing file of the same name in the folder.
                string file_Path = sFolder + "\\" + file_Name;

                // Data holds the decoded content; a body that is not single-part makes the cast
                // throw, which is caught and reported through error.
                File.WriteAllBytes(file_Path, ((MIME_b_SinglepartBase)entity.Body).Data);

                error = "";

                return file_Path;
            }
            catch (Exception e)
            {
                error = e.Message;
                return "";
            }
        }
        /// <summary>
        /// Marks the message \Deleted by UID, then expunges; only UIDs in the latest LE_MailList
        /// are accepted.
        /// </summary>
        public string DeleteMail_Uid(long uid)
        {
            try
            {
                if (LE_Imap_Client == null)
                    return "IMAP_Client对象为空";

                if (LE_MailList.lsUID.Contains(uid))
                {
                    LE_Imap_Client.StoreMessageFlags(
                        true,
                        IMAP_t_SeqSet.Parse(uid.ToString()),
                        IMAP_Flags_SetType.Add,
                        new IMAP_t_MsgFlags(new[]
                            { IMAP_t_MsgFlags.Deleted }
                            )
                        );

                    // Expunge removes every message flagged \Deleted in the selected folder, not
                    // only this one. LE_MailList is not updated, so the UID still passes the
                    // Contains checks until the list is fetched again.
                    LE_Imap_Client.Expunge();

                    return "";
                }
                else
                {
                    return "非法uid";
                }
            }
            catch (Exception e)
            {
                return e.Message;
            }
        }
        /// <summary>
        /// Sends a mail to the account's own address and polls the inbox for it Times times,
        /// sleeping 500 ms before each poll. With Times = 3 there are at most three fetches after
        /// about 1.5 s of sleeping; Times of 0 or less skips the loop and reports the mail as not
        /// received at once.
        /// </summary>
        public string CheckSmtp(int Times = 1)
        {
            try
            {
                // The "N" format gives 32 hex digits without hyphens, a subject unique enough for
                // the filter to match only this test mail.
                string GUID = Guid.NewGuid().ToString("N");

                string ret = SendMail(GUID, "测试正文", null, new List<string>() { this.LE_USER }, false);

                if (string.IsNullOrEmpty(ret))
                {
                    for (int i = 0; i < Times; i++)
                    {
                        System.Threading.Thread.Sleep(500);

                        // Each poll replaces LE_MailList with the inbox filtered by the GUID.
                        ret = GetMailList_Inbox(GUID);

                        if (string.IsNullOrEmpty(ret))
                        {
                            if (LE_MailList.lsTitle.Count == 0)
                            {
                                continue;
                            }
                            else
                            {
                                // The first match is deleted and success reported; the delete's
                                // own result is ignored.
                                DeleteMail_Uid(LE_MailList.lsUID[0]);
                                return "";
                            }
                        }
                        else
                        {
                            return ret;
                        }
                    }
                    return "未到标题为‘" + GUID + "’的邮件";
                }
                else
                {
                    return ret;
                }
            }
            catch (Exception e)
            {
                return e.Message;
            }
        }
    }
    /// <summary>
    /// Two parallel lists of equal length, one entry per listed message: subject and UID.
    /// </summary>
    public class EMailList
    {
        public EMailList(List<string> lsTitle, List<long> lsUID)
        {
            this.lsTitle = lsTitle;
            this.lsUID = lsUID;
        }
        public List<string> lsTitle { get; set; }
        public List<long> lsUID { get; set; }
    }

    /// <summary>
    /// lsAttachment holds MIME_Entity objects typed as Object, which SaveAttach casts back.
    /// BodyHtmlText and both encodings stay null until the fetch handler sets them.
    /// </summary>
    public class EMailMsg
    {
        public EMailMsg(List<Object> lsAttachment, List<string> lsAttachmentName, string BodyText)
        {
            this.lsAttachment = lsAttachment;
            this.lsAttachmentName = lsAttachmentName;
            this.BodyText = BodyText;
        }
        public List<Object> lsAttachment { get; set; }
        public List<string> lsAttachmentName { get; set; }
        public string BodyText { get; set; }
        public string BodyHtmlText { get; set; }
        public Encoding BodyHtmlTextEncoding { get; set; }
        public Encoding BodyTextEncoding { get; set; }
    }
    /// <summary>
    /// Chooses how the IMAP and SMTP connections are secured: NO for plain text, SSL for TLS from
    /// connect, TLS for a plain connect upgraded with STARTTLS.
    /// </summary>
    public enum EncryptionMethod
    {
        NO,
        SSL,
        TLS
    }
}
