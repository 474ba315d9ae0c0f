/*
 * Checks a server for a newer build and downloads the package if the user agrees. It reads the
 * local file version, fetches update.ini into the temp folder and compares versions. It then asks
 * the user and downloads through Frm_DownloadSingle. The result is Abort when update.ini cannot be
 * fetched and No when nothing is newer. It is Cancel when the user declines or the download fails,
 * and OK only when update.zip exists afterwards.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using VellaRio.INI;

namespace FENDEDOR.SOFTWARE
{
    /// <summary>
    /// 检查更新并下载更新包（更新器 VELLATRA Update 由调用方启动）。
    /// 更新说明为 sUrl + "update.ini"：[MAIN] VERSION=新版本号，INFO=更新内容；更新包为 sUrl + "update.zip"。
    /// </summary>
    public static class WeldeRix
    {
        /// <summary>
        /// 检查更新：有新版本且用户同意时把更新包下载为 sPathTemp\update.zip，成功才返回 OK
        /// </summary>
        /// <param name="sName">软件名称</param>
        /// <param name="logo">图标</param>
        /// <param name="sUrl">更新地址（以 / 结尾）</param>
        /// <param name="sExePath">主程序完整路径，取其文件版本</param>
        /// <param name="sPathTemp">临时目录</param>
        public static DialogResult Show(string sName, Image logo, string sUrl, string sExePath, string sPathTemp)
        {
            string sOld = FileVersionInfo.GetVersionInfo(sExePath).FileVersion;
            // The folder must exist before DownloadFile writes update.ini into it.
            if (!Directory.Exists(sPathTemp)) Directory.CreateDirectory(sPathTemp);
            string sIni = sPathTemp + "\\update.ini";
            try
            {
                using (WebClient wc = new WebClient()) wc.DownloadFile(sUrl + "update.ini", sIni);
            }
            catch (WebException ex)
            {
                MessageBox.Show("检查更新失败！\r\n" + ex.Message, sName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return DialogResult.Abort;
            }
            string sNew = VELLATRA_INI.Read("MAIN", "VERSION", sIni);
            if (!pCompareVersion(sOld, sNew))
            {
                MessageBox.Show("当前已是最新版本！\r\n版本：" + sOld, sName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return DialogResult.No;
            }
            using (Frm_Soft f = new Frm_Soft("检查更新", logo, sName + "\r\n发现新版本：" + sNew + "\r\n当前版本：" + sOld, VELLATRA_INI.Read("MAIN", "INFO", sIni)))
            {
                // Cancel is added first, so it sits rightmost and is the Enter-key button.
                f.pAddButton("取消", DialogResult.Cancel);
                f.pAddButton("更新", DialogResult.Yes);
                // Closing the dialog in any way other than the Yes button counts as a refusal.
                if (f.ShowDialog() != DialogResult.Yes) return DialogResult.Cancel;
            }
            string sZip = sPathTemp + "\\update.zip";
            // An old package is deleted first, so the File.Exists check after the download passes
            // only for a fresh file.
            if (File.Exists(sZip)) File.Delete(sZip);
            using (Frm_DownloadSingle fd = new Frm_DownloadSingle(sUrl + "update.zip", sZip))
            {
                if (fd.ShowDialog() == DialogResult.OK && File.Exists(sZip)) return DialogResult.OK;
                MessageBox.Show("下载更新失败！\r\n" + fd.LD_Error, sName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return DialogResult.Cancel;
        }

        /// <summary>
        /// 比较软件版本：New 高于 Old 时为 true（位数不一致时少的一方补 0，逐位按数字比较；不是数字时为 false）
        /// </summary>
        private static bool pCompareVersion(string Old, string New)
        {
            try
            {
                List<string> OldList = Old.Split('.').ToList();
                List<string> NewList = New.Split('.').ToList();
                while (OldList.Count < NewList.Count) OldList.Add("0");
                while (NewList.Count < OldList.Count) NewList.Add("0");
                for (int i = 0; i < NewList.Count; i++)
                {
                    // Example: Old "1.2" and New "1.10" compare 10 > 2 at the second part and
                    // return true. "1.2" against "1.2.0" pads to equal parts and ends false.
                    if (Convert.ToInt16(NewList[i]) > Convert.ToInt16(OldList[i])) return true;
                    else if (Convert.ToInt16(NewList[i]) < Convert.ToInt16(OldList[i])) return false;
                }
                return false;
            }
            catch
            {
                // Any part that is not a number, or is outside the Int16 range, lands here and
                // counts as not newer.
                return false;
            }
        }
    }
}
