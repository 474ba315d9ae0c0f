/*
 * Marks a class as a MEF export of IEditor and records its ModuleName as export metadata.
 */
using System;
using System.ComponentModel.Composition;

namespace LNInterface
{
    [MetadataAttribute]
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public class LNEditorAttribute : ExportAttribute, IModuleAttribute
    {
        /// <summary>
        /// The contract is always IEditor, whatever the decorated class type.
        /// </summary>
        public LNEditorAttribute(string moduleName) : base(typeof(IEditor))
        {
            ModuleName = moduleName;
        }

        public string ModuleName
        {
            get;
            private set;
        }
    }
}
