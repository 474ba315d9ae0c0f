namespace ELVOTRO
{
    /// <summary>
    /// 设置高级权限码（只在本次运行中有效，强制删除笔记时由 Frm_AdvancedCode 校验）：与设置密码相同的两次输入
    /// </summary>
    public class Frm_Advanced : Frm_Psw
    {
        public Frm_Advanced()
        {
            this.Text = "设置高级权限码";
        }

        /// <summary>
        /// [输出]高级权限码
        /// </summary>
        public string L_Code { get { return L_Psw; } }
    }
}
