/*
 * Builds a MEF catalog from this assembly, plus a folder named by the first argument if one is
 * given, then composes one Program instance to fill its two import lists. It then runs every
 * plugin and then every editor, each group ordered by module name, on the text from the second
 * argument or a default. For each plugin it subscribes to LCommon, calls Init then Start, executes
 * every listed function plus one unknown name, and calls Stop. For each editor it sets a context
 * and the text, saves to a temp file and prints the file back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.IO;
using System.Linq;
using LNInterface;

namespace LNExample {

    /// <summary>
    /// Plays the host program: finds editor and plugin add-ins through MEF and drives them.
    /// Usage: LNExample.exe [addin-folder] [text]
    /// </summary>
    public class Program {
        /// <summary>
        /// Collects every IPlugin export in the catalog with its module metadata; Lazy defers
        /// building a part until Value is read, so sorting by Metadata.ModuleName creates no
        /// plugin.
        /// </summary>
        [ImportMany]
        public IEnumerable<Lazy<IPlugin, IModuleAttribute>> Plugins { get; set; }

        [ImportMany]
        public IEnumerable<Lazy<IEditor, IModuleAttribute>> Editors { get; set; }

        public static void Main(string[] args) {
            // The own assembly is always included, so the sample add-ins are found even when no
            // folder argument is given.
            AggregateCatalog catalog = new AggregateCatalog(new AssemblyCatalog(typeof(Program).Assembly));
            if (args.Length > 0) {
                catalog.Catalogs.Add(new DirectoryCatalog(args[0]));
            }
            string text = args.Length > 1 ? args[1] : "hello, add-ins";
            Program host = new Program();
            using (CompositionContainer container = new CompositionContainer(catalog)) {
                // Must run before Plugins or Editors is read, since only composition assigns them;
                // all runs stay inside the using so the container's parts are not yet disposed.
                container.ComposeParts(host);
                foreach (Lazy<IPlugin, IModuleAttribute> plugin in host.Plugins.OrderBy(p => p.Metadata.ModuleName)) {
                    RunPlugin(plugin, text);
                }
                foreach (Lazy<IEditor, IModuleAttribute> editor in host.Editors.OrderBy(e => e.Metadata.ModuleName)) {
                    RunEditor(editor, text);
                }
            }
        }

        private static void RunPlugin(Lazy<IPlugin, IModuleAttribute> lazy, string text) {
            IPlugin plugin = lazy.Value;
            Console.WriteLine("Plugin {0}: {1} {2}", lazy.Metadata.ModuleName, plugin.Name, plugin.Version);
            // Subscribed before Init and Start because UpperPlugin.Start raises LCommon and fails
            // if the answer is not OK; this handler always answers OK.
            plugin.LCommon += (sender, eventName, e) => {
                Console.WriteLine("  LCommon {0}: {1}", eventName, e.Argument);
                return new LReturn(true, null, null);
            };
            string error;
            // Short-circuit: Start runs only if Init succeeded, and error holds the message of
            // whichever call failed; Stop is skipped on that path.
            if (!plugin.Init(out error) || !plugin.Start(out error)) {
                Console.WriteLine("  failed: " + error);
                return;
            }
            // The extra name exercises the failure path: with text "hello, add-ins", ToUpper gives
            // "HELLO, ADD-INS" and NoSuchFunction gives IsOK=False with "Unknown function:
            // NoSuchFunction".
            foreach (string funcName in plugin.Functions.Concat(new[] { "NoSuchFunction" })) {
                LReturn result = plugin.Execuate(funcName, text);
                Console.WriteLine("  {0}: IsOK={1} ReturnValue={2} ErrorMsg={3} ErrorMsgDetail={4}",
                    funcName, result.IsOK, result.ReturnValue, result.ErrorMsg, result.ErrorMsgDetail);
            }
            plugin.Stop(out error);
        }

        private static void RunEditor(Lazy<IEditor, IModuleAttribute> lazy, string text) {
            IEditor editor = lazy.Value;
            Console.WriteLine("Editor {0}: {1}", lazy.Metadata.ModuleName, editor.Name);
            // Must be set before Save, because the save path below is built from
            // LNContext.RootPathTemp.
            editor.LNContext = new LNContext {
                RootPathLN = AppDomain.CurrentDomain.BaseDirectory,
                RootPathTemp = Path.GetTempPath(),
                LNExtend = new Dictionary<string, object>()
            };
#pragma warning disable 618 // BodyText and Save are marked obsolete in IEditor but still in use
            editor.BodyText = text;
            // The file name comes from the module name, so the editor "Text" writes Text.txt in
            // the temp folder, replacing any earlier run's file.
            string path = editor.Save(Path.Combine(editor.LNContext.RootPathTemp, lazy.Metadata.ModuleName + ".txt"));
#pragma warning restore 618
            Console.WriteLine("  saved {0}: {1}", path, File.ReadAllText(path));
        }
    }
}
