/*
 * Names the four kinds of rich-text setting; Frm_ColorMgr puts the name into its title.
 */
namespace ELVOTRO
{
    /// <summary>
    /// 富文本设置的种类（名称即显示给用户的文字）
    /// </summary>
    public enum ERichSettingType
    {
        字体模板,
        字体颜色,
        字体高亮颜色,
        插入模板
    }
}
