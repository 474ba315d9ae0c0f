using System.Windows.Forms;

namespace FENDEDOR
{
    /// <summary>
    /// 便笺窗体的标题和正文标签，与 Label 相同
    /// </summary>
    public class LESLIE_Label : Label
    {
    }
}
