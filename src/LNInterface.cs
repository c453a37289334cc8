using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace LNInterface {

    /// <summary>
    /// Add-ins raise this to ask the host for an action named by eventName; the host answers with
    /// an LReturn.
    /// </summary>
    public delegate LReturn LCommonEventHandler(object sender, string eventName, LEventArgs e);
    /// <summary>
    /// Text is 0 and Html is 1; stored numeric values depend on these staying unchanged.
    /// </summary>
    public enum LEmailPushMode
    {
        Text = 0,
        Html = 1
    }

    /// <summary>
    /// 代表一个作者的接口
    /// </summary>
    public interface IAuthor {

        /// <summary>
        /// 作者名
        /// </summary>
        string AuthorName {
            get;
        }
        //作者email
        string Email {
            get;
        }

        /// <summary>
        /// 作者可以添加自己的东西
        /// </summary>
        Dictionary<string, string> OtherAuthorMsg {
            get;
        }
    }

    /// <summary>
    /// 代表一个子模块的接口
    /// </summary>
    public interface IModuleAttribute {

        /// <summary>
        /// 子模块的名称
        /// </summary>
        string ModuleName {
            get;
        }
    }

    /// <summary>
    /// 代表一个插件的接口
    /// </summary>
    public interface IPlugin : IAuthor, IMsg {

        /// <summary>
        /// 加载插件时，被宿主程序调用进行初始化操作
        /// </summary>
        /// <param name="error">初始化过程中的错误信息</param>
        /// <returns>表示正常或错误</returns>
        bool Init(out string error);

        /// <summary>
        /// 在系统启动时被调用
        /// </summary>
        /// <param name="error">启动失败时的错误信息</param>
        /// <returns>成功为true，失败为false</returns>
        bool Start(out string error);

        /// <summary>
        /// 关闭插件时被调用
        /// </summary>
        /// <param name="error">关闭过程中的错误信息</param>
        /// <returns>成功为true，失败为false</returns>
        bool Stop(out string error);

        /// <summary>
        /// 执行操作
        /// </summary>
        /// <param name="funcName">自定义的功能名</param>
        /// <param name="argu">参数，多个参数则需要包成一个结构</param>
        /// <returns>一个key-value对：result - 值，error - 错误</returns>
        LReturn Execuate(string funcName, object argu);

        /// <summary>
        /// 清空（可以不做事）
        /// </summary>
        void Clear();

        /// <summary>
        /// 组件可以提供一个菜单，载入当前编辑器的菜单中，比如云服务，多媒体转换等功能
        /// </summary>
        List<System.Tuple<bool, string, string, string, Bitmap>> Menu {
            get;
        }

        /// <summary>
        /// 插件可以添加自己的属性或方法
        /// </summary>
        Dictionary<string, object> OtherProperties {
            get;
        }


        /// <summary>
        /// 当我想要告知宿主程序加载或操作等，以加载子程序，甚至Editor
        /// </summary>
        event LCommonEventHandler LCommon;

        /// <summary>
        /// 插件的功能列表
        /// </summary>
        List<string> Functions {
            get;
        }

        /// <summary>
        /// 插件所申请的权限
        /// </summary>
        List<string> Permissions {
            get;
        }

        /// <summary>
        /// 执行参数
        /// </summary>
        object Argument {
            get;
            set;
        }
    }

    /// <summary>
    /// Editor contract found through LNEditorAttribute; members marked Obsolete still have to be
    /// implemented, because the interface requires them.
    /// </summary>
    public interface IEditor : IAuthor,IMsg {
        /// <summary>
        /// 获得编辑器浏览画面(只读，本程序不会自动设置和生命周期管理)
        /// </summary>
        Control Viewer {
            get;
        }

        /// <summary>
        /// 获得编辑器编辑画面(只读，本程序不会自动设置和生命周期管理)
        /// </summary>
        Control Editor {
            get;
        }

        /// <summary>
        /// 从外面加载信笺正文(多开权限下将不再使用)
        /// </summary>
        [System.Obsolete("多开权限下将不再使用")]
        string BodyText {
            get;
            set;
        }

        /// <summary>
        /// 保存时，指定的路径(多开权限下将不再使用)
        /// </summary>
        [System.Obsolete("多开权限下将不再使用")]
        string BodyPath {
            get;
            set;
        }

        /// <summary>
        /// 是否是查看
        /// </summary>
        [System.Obsolete("多开权限下将不再使用")]
        bool IsView {
            get;
            set;
        }

        /// <summary>
        /// 编辑器的上下文
        /// </summary>
        LNContext LNContext {
            get;
            set;
        }

        /// <summary>
        /// 清空数据
        /// </summary>
        [System.Obsolete("多开权限下将不再使用")]
        void Clear();

        /// <summary>
        /// 保存到指定路径(多开权限下将不再使用)
        /// </summary>
        /// <param name="filePath">保存的路径</param>
        /// <returns>保存的结果</returns>
        [System.Obsolete("多开权限下将不再使用")]
        string Save(string filePath);

        /// <summary>
        /// 编辑器预留的属性(多开权限下将不再使用)
        /// </summary>
        Dictionary<string, object> OtherProperties {
            get;
            set;
        }

        /// <summary>
        /// 执行操作(多开权限下将不再使用)
        /// </summary>
        /// <param name="funcName">自定义的功能名</param>
        /// <param name="argu">参数，多个参数则需要包成一个结构</param>
        /// <param name="error">发生错误时的错误信息</param>
        /// <returns>执行的结果</returns>
        [System.Obsolete("多开权限下将不再使用")]
        object Execuate(string funcName, object argu, out string error);

        /// <summary>
        /// 当我想要告知宿主程序加载或操作等，以加载子程序，甚至Editor
        /// </summary>
        [System.Obsolete("多开权限下将不再使用")]
        event LCommonEventHandler LCommon;

        #region 一些属性

        /// <summary>
        /// 编辑器的功能列表
        /// </summary>
        List<string> Functions {
            get;
        }

        /// <summary>
        /// 编辑器所申请的权限
        /// </summary>
        List<string> Permissions {
            get;
        }

        /// <summary>
        /// 执行参数
        /// </summary>
        object Argument {
            get;
            set;
        }

        #endregion


    }

    /// <summary>
    /// Control-level contract that combines metadata, execution and load or save steps; unlike
    /// IMsg, its metadata is settable.
    /// </summary>
    public interface ILNControl {
        #region 基本接口
        LNContext LNContext {
            get;
            set;
        }

        List<string> Functions {
            get;
            set;
        }

        List<string> Permissions {
            get;
            set;
        }

        string ShowName {
            get;
            set;
        }

        string ExportName {
            get;
            set;
        }

        string Version {
            get;
            set;
        }

        string AuthorName {
            get;
            set;
        }

        bool IsInViewer {
            get;
            set;
        }

        object Argument {
            get;
            set;
        }
        #endregion

        #region 低级接口
        /// <summary>
        /// 执行操作
        /// </summary>
        /// <param name="funcName">自定义的功能名</param>
        /// <param name="argu">参数，多个参数则需要包成一个结构</param>
        /// <param name="error">发生错误时的错误信息</param>
        /// <returns>执行的结果</returns>
        object Execuate(string funcName, object argu, out string error);
        #endregion

        #region 编辑器接口

        event LCommonEventHandler LCommon;

        /// <summary>
        /// The string returns of the load and save steps are results chosen by the implementer.
        /// </summary>
        string LoadText(string bodyText);

        string GetText();

        string LoadNote(string filePath);

        string AfterLoad();

        string BeforeSave();

        string Save(string filePath);

        string ImportCheck(string filePath);
        
        void Clear();
        #endregion
    }

    /// <summary>
    /// Self-description that both IPlugin and IEditor inherit.
    /// </summary>
    public interface IMsg {
        /// <summary>
        /// 组件的名称
        /// </summary>
        string Name {
            get;
        }

        /// <summary>
        /// Export_name
        /// </summary>
        string ExportName {
            get;
        }

        /// <summary>
        /// 后缀
        /// </summary>
        string Suffix {
            get;
        }

        /// <summary>
        /// 版本号
        /// </summary>
        string Version {
            get;
        }


        /// <summary>
        /// Lowest host version this component needs.
        /// </summary>
        string Version_LN_Lowest {
            get;
        }

        /// <summary>
        /// 是不是官方的
        /// </summary>
        bool IsOffical {
            get;
        }

        /// <summary>
        /// 官方编号(官方用为4位数，第三方提供为6位数)
        /// </summary>
        string OfficalCode {
            get;
        }

        /// <summary>
        /// 组件的描述
        /// </summary>
        string Description {
            get;
        }

        /// <summary>
        ///  作者可以添加自己的信息
        /// </summary>
        Dictionary<string, string> OtherMsg {
            get;
        }

        Image Logo {
            get;
        }
    }
}
