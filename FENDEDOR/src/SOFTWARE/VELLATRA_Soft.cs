using System.Drawing;
using System.Windows.Forms;

namespace FENDEDOR.SOFTWARE
{
    /// <summary>
    /// 关于软件
    /// </summary>
    public static class VELLATRA_Soft
    {
        /// <summary>
        /// 显示软件名称、版本、图标、标语和本版更新日志；“历史版本”换成全部历史
        /// </summary>
        /// <param name="sName">软件名称</param>
        /// <param name="sLog">本版更新日志</param>
        /// <param name="sHistory">历史版本日志</param>
        /// <param name="sVersion">版本</param>
        /// <param name="logo">图标</param>
        /// <param name="sOther">调用方只传 ""，不使用</param>
        /// <param name="sSlogan">标语</param>
        public static void Show(string sName, string sLog, string sHistory, string sVersion, Image logo, string sOther, string sSlogan = "")
        {
            using (Frm_Soft f = new Frm_Soft("关于软件", logo, sName + "  " + sVersion + "\r\n" + sSlogan, sLog))
            {
                f.pAddButton("确定", DialogResult.OK);
                f.pAddButton("历史版本", DialogResult.None).Click += (s, e) => f.tBox_Body.Text = sHistory;
                f.ShowDialog();
            }
        }
    }
}
