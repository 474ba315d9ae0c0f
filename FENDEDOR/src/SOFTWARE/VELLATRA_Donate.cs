/*
 * Shows one informational message box and returns when it is closed; nothing is collected.
 */
using System.Windows.Forms;

namespace FENDEDOR.SOFTWARE
{
    /// <summary>
    /// 捐赠。本版本没有收款服务：只显示说明，不收款
    /// </summary>
    public static class VELLATRA_Donate
    {
        public static void Show()
        {
            MessageBox.Show("感谢您的支持！\r\n本软件免费使用，本版本不提供在线捐赠，也不收取任何费用。", "捐赠", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
