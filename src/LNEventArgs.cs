/*
 * Holds the data types shared between the host and its editors and plugins: an event argument that
 * wraps one untyped value, a uniform result object, and a context of root paths plus an open
 * extension dictionary. None of them validate input, and every property is publicly settable.
 */
using System.Collections.Generic;

namespace LNInterface {
    /// <summary>
    /// L事件类
    /// </summary>
    public class LEventArgs : System.EventArgs {
        public LEventArgs(object argument) {
            this.Argument = argument;
        }
        public object Argument {
            get;
            set;
        }
    }


    /// <summary>
    /// 统一返回类
    /// </summary>
    public class LReturn {
        public LReturn(bool isOK, object returnValue, string errorMsg, 
            string errorMsgDetail = null, object other = null) {
                this.IsOK = isOK;
                this.ReturnValue = returnValue;
                this.ErrorMsg = errorMsg;
                // When no detail is given, the detail falls back to the short message, so
                // ErrorMsgDetail is non-null whenever errorMsg is; for example, new LReturn(false,
                // null, "bad") sets both messages to bad.
                this.ErrorMsgDetail = errorMsgDetail ?? errorMsg;
                this.Other = other;
        }
        public bool IsOK { get; set; }
        public object ReturnValue { get; set; }
        public string ErrorMsg { get; set; }
        public string ErrorMsgDetail { get; set; }
        public object Other { get; set; }
    }

    /// <summary>
    /// 为编辑器和插件准备的上下文
    /// </summary>
    public class LNContext {

        #region 公共路径

        /// <summary>
        /// 程序所在的根目录
        /// </summary>
        public string RootPathLN {
            get;
            set;
        }

        /// <summary>
        /// 编辑器根目录
        /// </summary>
        public string RootPathEditor {
            get;
            set;
        }

        /// <summary>
        /// Attach目录
        /// </summary>
        public string RootPathAttach {
            get;
            set;
        }

        /// <summary>
        /// 缓存目录
        /// </summary>
        public string RootPathTemp {
            get;
            set;
        }

        #endregion

        /// <summary>
        /// 为其他类程序建立的类
        /// </summary>
        public Dictionary<string, object> LNExtend {
            // This property is not initialised here, so it stays null until a caller assigns a
            // dictionary.
            get;
            set;
        }

    }
}
