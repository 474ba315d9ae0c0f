/*
 * Downloads a page into the temporary folder, reduces its HTML to non-empty plain-text lines and
 * shows them in a Frm_Soft dialog with the URL as the heading. A download error is reported in a
 * message box and ends the call.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace FENDEDOR.SOFTWARE
{
    /// <summary>
    /// 关于作者：作者的推荐页面
    /// </summary>
    public static class VELLATRA_Me
    {
        /// <summary>
        /// 把 sUrl 指向的推荐页面下载到 sPathTemp\recommend.html，并显示其中的文字
        /// </summary>
        public static void Show2(string sUrl, string sPathTemp)
        {
            string sFile = sPathTemp + "\\recommend.html";
            try
            {
                using (WebClient wc = new WebClient()) wc.DownloadFile(sUrl, sFile);
            }
            catch (WebException ex)
            {
                MessageBox.Show("无法打开推荐页面！\r\n" + ex.Message, "关于作者", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // 去掉标签，只留有字的行
            string sText = WebUtility.HtmlDecode(Regex.Replace(File.ReadAllText(sFile), "<[^>]*>", ""));
            sText = string.Join("\r\n", sText.Split('\n').Select(s => s.Trim()).Where(s => s != ""));
            using (Frm_Soft f = new Frm_Soft("关于作者", null, sUrl, sText))
            {
                f.pAddButton("确定", DialogResult.OK);
                f.ShowDialog();
            }
        }
    }
}
