namespace FENDEDOR
{
    /// <summary>
    /// 提示的种类，决定 Frm_Tips 颜色条的颜色
    /// </summary>
    public enum TipsType
    {
        Good = 0,
        Error = 1,
        Warning = 2,
        Normal = 3,
    }
}
