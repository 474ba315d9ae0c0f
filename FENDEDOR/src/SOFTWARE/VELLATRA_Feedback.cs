/*
 * Shows one informational message box and returns when it is closed; nothing is sent.
 */
using System.Windows.Forms;

namespace FENDEDOR.SOFTWARE
{
    /// <summary>
    /// 问题反馈。本版本没有反馈服务：只显示说明，不发送任何内容
    /// </summary>
    public static class VELLATRA_Feedback
    {
        public static void Show()
        {
            MessageBox.Show("感谢您的反馈！\r\n本版本没有在线反馈服务，不会发送任何内容。", "反馈", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
