/*
 * Builds a manifest of the program's parts, each with its name, path, version and MD5 hash, and
 * can write it as XML. SaveComponentFile calls GetComponents, which joins the loaded plugins and
 * their required files, the assemblies loaded from the executable's folder, and the database entry
 * when one can be read. The list is serialized with XmlSerializer into the backup folder.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Xml.Serialization;
using System.Reflection;
using EveMeep_Updater;

namespace EveMeep3
{
    static class UpdateServices
    {
        #region Member Declarations

        /// <summary>
        /// Combined with the backup path, and overwritten on every save.
        /// </summary>
        static string m_fileName = "Components.xml";

        #endregion

        #region Methods

        /// <summary>
        /// Writes the files' properties to a serialized file.
        /// </summary>
        public static string SaveComponentFile()
        {
            List<Component> components = GetComponents();

            string file = Path.Combine(Core.CoreClass.Pathing.getBackupPath(), m_fileName);

            XmlSerializer xmlSer = new XmlSerializer(typeof(List<Component>));
            // Passing false truncates any earlier manifest instead of appending to it.
            using (StreamWriter writer = new StreamWriter(file, false))
            {
                xmlSer.Serialize(writer, components);
                writer.Flush();
                writer.Close();
            }
            // The path is returned wrapped in double quotes, so a path with spaces stays a single
            // token if it is placed on a command line.
            return "\"" + file + "\"";
        }

        public static List<Component> GetComponents()
        {
            List<Component> body = new List<Component>();

            // The order is fixed: plugins first, then libraries, then the database.
            body.AddRange(GetPlugins());
            body.AddRange(GetLibs());

            Component db = GetDB();
            // The database entry is left out when GetDB yields null.
            if (db != null) body.Add(db);
                        
            return body;
        }

        private static List<Component> GetPlugins()
        {
            List<Component> plugins = new List<Component>();

            /* Canned */
            foreach (EveMeep3.Types.AvailablePlugin x in Common.Plugins.AvailablePlugins)
            {
                // The plugin version is parsed from the plugin's Version string, and the Version
                // constructor throws on a malformed value.
                plugins.Add(new Component() { Name = x.Instance.Name, FileName = Helper.GetFileName(x.AssemblyPath, true), ComponentType = Component.Type.PLUGIN,
                                              CurrentVersion = new Version(x.Instance.Version), FilePath = x.AssemblyPath, CurrentMD5 = Helper.GetMD5HashFromFile(x.AssemblyPath)});

                if (x.Instance.RequiredFiles != null)
                {
                    for (int r = 0; r < x.Instance.RequiredFiles.Length; r++)
                    {
                        string req = x.Instance.RequiredFiles[r];

                        // A required file takes its version from the file's FileVersion resource
                        // and its name from the file name without extension.
                        plugins.Add(new Component() { Name = Helper.GetFileName(req, false), FileName = Helper.GetFileName(req, true), 
                                                      CurrentVersion = new Version(FileVersionInfo.GetVersionInfo(req).FileVersion), FilePath = req, CurrentMD5 = Helper.GetMD5HashFromFile(req) });
                    }
                }
            }

            return plugins;
        }

        private static List<Component> GetLibs()
        {
            List<Component> libs = new List<Component>();
            
            /* All Loaded Assemblies */
            Assembly [] aLoaded = AppDomain.CurrentDomain.GetAssemblies();
            // This is the folder holding the entry executable, and it is used to pick out the
            // program's own libraries.
            string executable = Directory.GetParent(Assembly.GetEntryAssembly().Location).FullName;

            for (int x = 0; x < aLoaded.Length; x++)
            {
                // Dynamic or in-memory assemblies have an empty Location and are skipped.
                if (string.IsNullOrEmpty(aLoaded[x].Location)) continue;

                string currentDir = Path.GetDirectoryName(aLoaded[x].Location);
                // An exact string comparison keeps only assemblies loaded from the executable's
                // own folder, which excludes framework assemblies.
                if (currentDir != executable) continue;

                // The version comes from the assembly name, not from the file version resource.
                libs.Add(new Component() { Name = aLoaded[x].GetName().Name, FileName = Helper.GetFileName(aLoaded[x].Location, true),
                                           ComponentType = Component.Type.LIB, FilePath = aLoaded[x].Location, CurrentVersion = aLoaded[x].GetName().Version,
                                          CurrentMD5 = Helper.GetMD5HashFromFile(aLoaded[x].Location)});

            }

            return libs;
        }

        private static Component GetDB()
        {
            // Any exception while reading the database version or hashing the file yields null, so
            // the manifest then lacks a database entry instead of failing.
            try
            {
                Version db = Core.CoreClass.DBVersion;

                if (db == null) return null;

                return new Component() { CurrentVersion = db, ComponentType = Component.Type.DB, 
                                         FilePath = Core.CoreClass.DBFileLocation, FileName = Core.CoreClass.DBFileName, 
                                         Name = Path.GetFileNameWithoutExtension(Core.CoreClass.DBFileLocation), CurrentMD5 = Helper.GetMD5HashFromFile(Core.CoreClass.DBFileLocation)};
            }
            catch { return null; }
        }
        #endregion
    }
}
