/*
 * Builds a container over the LNExample assembly alone and checks that each sample add-in is
 * exported exactly once under its interface, carrying the module name from its attribute and
 * creating the expected concrete type.
 */
using System;
using System.ComponentModel.Composition.Hosting;
using System.Linq;
using LNExample;
using LNInterface;
using Xunit;

namespace LNInterface.Tests {

    /// <summary>
    /// A host finds add-ins through MEF by their LNPlugin and LNEditor attributes.
    /// </summary>
    public class DiscoveryTests {
        /// <summary>
        /// xUnit makes a new instance for each test, so each test gets its own container.
        /// </summary>
        private readonly CompositionContainer container =
            new CompositionContainer(new AssemblyCatalog(typeof(Program).Assembly));

        [Fact]
        public void PluginIsFoundAsIPluginWithItsModuleName() {
            // Single throws unless there is exactly one IPlugin export, so another plugin in this
            // assembly would fail this test.
            Lazy<IPlugin, IModuleAttribute> plugin = this.container.GetExports<IPlugin, IModuleAttribute>().Single();
            Assert.Equal("Upper", plugin.Metadata.ModuleName);
            Assert.IsType<UpperPlugin>(plugin.Value);
        }

        [Fact]
        public void EditorIsFoundAsIEditorWithItsModuleName() {
            Lazy<IEditor, IModuleAttribute> editor = this.container.GetExports<IEditor, IModuleAttribute>().Single();
            Assert.Equal("Text", editor.Metadata.ModuleName);
            Assert.IsType<TextEditor>(editor.Value);
        }
    }
}
