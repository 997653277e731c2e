/*
 * TestPlugin becomes a loadable plug-in once this test assembly is copied into a Plugins folder
 * under the fixture's data folder. Its required file is a copy of the xUnit assert assembly. The
 * test finds the plug-ins and runs EveMeep_Updater.exe in this domain with an empty component
 * list. It then saves the component file and reads it back, checking the plug-in, required file,
 * library and database entries.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Xml.Linq;
using Core;
using EveMeep3.Types;
using Xunit;

namespace EveMeep3.Tests
{
    /// <summary>
    /// A plug-in with one required file beside it, loaded from a copy of this assembly.
    /// </summary>
    public class TestPlugin : IPlugin
    {
        public string Name { get { return "Test Plugin"; } }

        public string Version { get { return "1.2.3.4"; } }

        public string[] RequiredFiles
        {
            // Built on each read from AppFixture.Data, so it points into the current run's folder.
            get { return new[] { Path.Combine(AppFixture.Data, "Plugins", "Required.dll") }; }
        }
    }

    [Collection("App")]
    public class UpdateServicesTests
    {
        private static string MD5Of(string file)
        {
            // Lower-case hex with the dashes removed, the form the CurrentMD5 values are compared
            // in.
            using (MD5 md5 = MD5.Create())
                return BitConverter.ToString(md5.ComputeHash(File.ReadAllBytes(file))).Replace("-", "").ToLowerInvariant();
        }

        [Fact]
        public void ComponentFileListsPluginsTheirFilesLibrariesAndTheDatabase()
        {
            string plugins = Path.Combine(AppFixture.Data, "Plugins");
            Directory.CreateDirectory(plugins);
            File.Copy(typeof(TestPlugin).Assembly.Location, Path.Combine(plugins, "TestPlugin.dll"));
            // A real assembly is used so the required file carries its own version, which is
            // checked below only by prefix.
            File.Copy(typeof(Assert).Assembly.Location, Path.Combine(plugins, "Required.dll"));
            Common.Plugins.FindPlugins(plugins);
            // The test host has no entry assembly, which UpdateServices reads. Running the updater
            // stand-in once in this domain makes it the entry, beside EveMeep3.exe like the program.
            string empty = Path.Combine(AppFixture.Data, "empty.xml");
            File.WriteAllText(empty, "<ArrayOfComponent />");
            AppDomain.CurrentDomain.ExecuteAssembly(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "EveMeep_Updater.exe"), new[] { empty });

            // The finally clears the plug-in list so the loaded plug-in does not stay visible to
            // later tests in the same domain.
            try
            {
                string file = UpdateServices.SaveComponentFile();
                // The returned path is wrapped in quotes, so they are trimmed before loading.
                Assert.Equal("\"" + Path.Combine(CoreClass.Pathing.getBackupPath(), "Components.xml") + "\"", file);
                XElement[] components = XDocument.Load(file.Trim('"')).Root.Elements().ToArray();
                string[] lines = components
                    .Select(c => string.Join(" ", new[] { "ComponentType", "Name", "FileName", "CurrentVersion", "CurrentMD5" }.Select(w => (string)c.Element(w)))).ToArray();

                // The plug-in comes first, its required file second and the database last; the
                // library entries between them are matched in any order.
                Assert.Equal("PLUGIN Test Plugin TestPlugin.dll 1.2.3.4 " + MD5Of(Path.Combine(plugins, "TestPlugin.dll")), lines[0]);
                Assert.StartsWith("PLUGIN Required Required.dll 2.9.3", lines[1]);
                Assert.Equal(Path.Combine(plugins, "Required.dll"), (string)components[1].Element("FilePath"));
                Assert.Contains(lines, w => w.StartsWith("LIB EveMeep3 EveMeep3.exe "));
                Assert.Equal("DB EveDatabase EveDatabase.xml 1.0.0.0 " + MD5Of(CoreClass.DBFileLocation), lines.Last());
            }
            finally { Common.Plugins.AvailablePlugins.Clear(); }
        }
    }
}
