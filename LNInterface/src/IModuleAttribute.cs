/*
 * Read-only view of the ModuleName metadata that LNEditorAttribute attaches to exports.
 */
namespace LNInterface
{
    /// <summary>
    /// 编辑器导出的元数据
    /// </summary>
    public interface IModuleAttribute
    {
        string ModuleName
        {
            get;
        }
    }
}
