/*
 * Provides two sample add-ins on a shared base that answers IAuthor and IMsg with fixed values.
 * UpperPlugin exposes one function, asks its host through LCommon when started, and upper-cases
 * its argument in Execuate. TextEditor holds two TextBoxes, copies every edit into the read-only
 * one, and Save writes the edited text to the given file.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using LNInterface;

namespace LNExample {

    /// <summary>
    /// The self-description (IAuthor, IMsg) that both sample add-ins share; members that nothing
    /// needs return null or empty.
    /// </summary>
    public abstract class SampleAddIn : IAuthor, IMsg {
        /// <summary>
        /// The name is fixed by each subclass's constructor; the private setter keeps it from
        /// changing afterwards.
        /// </summary>
        protected SampleAddIn(string name) {
            this.Name = name;
        }

        #region IAuthor, IMsg
        public string AuthorName { get { return "LNExample"; } }
        public string Email { get { return null; } }
        public Dictionary<string, string> OtherAuthorMsg { get { return null; } }
        public string Name { get; private set; }
        public string ExportName { get { return this.Name; } }
        public string Suffix { get { return null; } }
        public string Version { get { return "1.0"; } }
        public string Version_LN_Lowest { get { return "1.0"; } }
        public bool IsOffical { get { return false; } }
        public string OfficalCode { get { return null; } }
        public string Description { get { return null; } }
        public Dictionary<string, string> OtherMsg { get { return null; } }
        public Image Logo { get { return null; } }
        #endregion

        /// <summary>
        /// Returns a new empty list on each read, so anything a caller adds is lost.
        /// </summary>
        public List<string> Permissions { get { return new List<string>(); } }
        public object Argument { get; set; }
    }

    /// <summary>
    /// Sample plugin: its one function, ToUpper, upper-cases the text it is given.
    /// </summary>
    [LNPlugin("Upper")]
    public class UpperPlugin : SampleAddIn, IPlugin {
        public UpperPlugin() : base("Upper-case plugin") {
        }

        public event LCommonEventHandler LCommon;

        /// <summary>
        /// A fresh list on each read, so callers cannot change the function set; the name must
        /// match the one Execuate checks.
        /// </summary>
        public List<string> Functions { get { return new List<string> { "ToUpper" }; } }
        public List<System.Tuple<bool, string, string, string, Bitmap>> Menu { get { return null; } }
        public Dictionary<string, object> OtherProperties { get { return null; } }

        public bool Init(out string error) {
            error = null;
            return true;
        }

        /// <summary>
        /// Tells the host it starts; fails with the host's ErrorMsg when the host answers not OK.
        /// </summary>
        public bool Start(out string error) {
            // With no subscriber the null-conditional yields null and Start succeeds; with several
            // handlers the delegate call returns only the last handler's answer.
            LReturn answer = this.LCommon?.Invoke(this, "Starting", new LEventArgs(this.Name));
            // For example, an answer of new LReturn(false, null, "busy") sets error to "busy" and
            // Start returns false.
            error = answer != null && !answer.IsOK ? answer.ErrorMsg : null;
            return error == null;
        }

        public bool Stop(out string error) {
            error = null;
            return true;
        }

        public LReturn Execuate(string funcName, object argu) {
            if (funcName != "ToUpper") {
                return new LReturn(false, null, "Unknown function: " + funcName);
            }
            // Convert.ToString turns a null argument into an empty string, so null gives an OK
            // result of ""; ToUpperInvariant keeps the result independent of the current culture.
            return new LReturn(true, System.Convert.ToString(argu).ToUpperInvariant(), null);
        }

        public void Clear() {
        }
    }

    /// <summary>
    /// Sample editor: a TextBox to edit the text and a read-only view of the same text.
    /// </summary>
    [LNEditor("Text")]
    public class TextEditor : SampleAddIn, IEditor {
        private readonly TextBox editor = new TextBox { Multiline = true };
        private readonly TextBox viewer = new TextBox { Multiline = true, ReadOnly = true };

        public TextEditor() : base("Text editor") {
            // Every change to the edit box, including a BodyText assignment, is copied to the
            // viewer, so both show the same text.
            this.editor.TextChanged += (sender, e) => this.viewer.Text = this.editor.Text;
        }

        public Control Viewer { get { return this.viewer; } }
        public Control Editor { get { return this.editor; } }

        public string BodyText {
            get { return this.editor.Text; }
            set { this.editor.Text = value; }
        }

        public string BodyPath { get; set; }
        public bool IsView { get; set; }
        public LNContext LNContext { get; set; }
        public Dictionary<string, object> OtherProperties { get; set; }
        public List<string> Functions { get { return new List<string>(); } }

        /// <summary>
        /// Empty accessors discard every subscription, so this editor never raises LCommon.
        /// </summary>
        public event LCommonEventHandler LCommon { add { } remove { } }

        public void Clear() {
            this.editor.Clear();
        }

        public string Save(string filePath) {
            // Creates or overwrites the file with the current edit box text and hands back the
            // same path it was given.
            File.WriteAllText(filePath, this.BodyText);
            return filePath;
        }

        /// <summary>
        /// Returns null with no error for any name, which matches its empty Functions list.
        /// </summary>
        public object Execuate(string funcName, object argu, out string error) {
            error = null;
            return null;
        }
    }
}
