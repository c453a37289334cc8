/*
 * Declares two MEF export attributes: one exports a class under the IEditor contract and the other
 * under IPlugin. Each carries a module name that MEF exposes as export metadata matching
 * IModuleAttribute.
 */
using System;
using System.ComponentModel.Composition;
using LNInterface;

namespace LNInterface {

    /// <summary>
    /// 自定义特性：声明属性LNEditor，标记编辑器
    /// </summary>
    [MetadataAttribute]
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public class LNEditorAttribute :
        ExportAttribute,IModuleAttribute {
        public LNEditorAttribute(string moduleName) : base(typeof(IEditor)) {
            this.ModuleName = moduleName;
        }
        /// <summary>
        /// The private setter keeps the name fixed after construction, and MEF reads it as the
        /// ModuleName metadata entry.
        /// </summary>
        public string ModuleName { get; private set; }
    }

    /// <summary>
    /// 自定义特性：声明属性LNPlugin，标记插件
    /// </summary>
    [MetadataAttribute]
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public class LNPluginAttribute :
        ExportAttribute, IModuleAttribute {
        public LNPluginAttribute(string moduleName)
            : base(typeof(IPlugin)) {
            this.ModuleName = moduleName;
        }

        public string ModuleName { get; private set; }
    }
    
}
