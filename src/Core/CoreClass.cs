using System;
using System.IO;
using System.Xml.Linq;
using Core.Database;

namespace Core
{
    /// <summary>
    /// Holds the static EVE database and the program's paths.
    /// </summary>
    public static class CoreClass
    {
        public static EveDatabaseDataSet EveDataset { get; private set; }

        /// <summary>
        /// Version recorded on the data file's root element; null where it records none.
        /// </summary>
        public static Version DBVersion { get; private set; }

        public static string DBFileName
        {
            get { return "EveDatabase.xml"; }
        }

        /// <summary>
        /// Full path of the data file, beside the executable.
        /// </summary>
        public static string DBFileLocation
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, DBFileName); }
        }

        /// <summary>
        /// Fills EveDataset from the data file.
        /// </summary>
        public static void LoadDatabase()
        {
            XDocument file = XDocument.Load(DBFileLocation);
            EveDatabaseDataSet ds = new EveDatabaseDataSet();
            ds.ReadXml(file.CreateReader(), System.Data.XmlReadMode.IgnoreSchema);
            EveDataset = ds;

            XAttribute version = file.Root.Attribute("version");
            DBVersion = version == null ? null : new Version(version.Value);
        }

        public static class Pathing
        {
            /// <summary>
            /// Backup folder under the user's application data, made when missing.
            /// </summary>
            public static string getBackupPath()
            {
                string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "EveMeep3", "Backup");
                Directory.CreateDirectory(path);
                return path;
            }
        }
    }
}
