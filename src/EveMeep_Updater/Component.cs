using System;
using System.Xml.Serialization;

namespace EveMeep_Updater
{
    /// <summary>
    /// A file that the updater keeps up to date.
    /// </summary>
    public class Component
    {
        public enum Type { PLUGIN, LIB, DB }

        public string Name { get; set; }

        public string FileName { get; set; }

        public Type ComponentType { get; set; }

        [XmlIgnore]
        public Version CurrentVersion { get; set; }

        /// <summary>
        /// CurrentVersion as text, which is how the file carries it.
        /// </summary>
        [XmlElement("CurrentVersion")]
        public string CurrentVersionText
        {
            get { return CurrentVersion == null ? null : CurrentVersion.ToString(); }
            set { CurrentVersion = value == null ? null : new Version(value); }
        }

        public string FilePath { get; set; }

        public string CurrentMD5 { get; set; }
    }
}
