using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace EveMeep3.Types
{
    /// <summary>
    /// What a plug-in gives the program.
    /// </summary>
    public interface IPlugin
    {
        string Name { get; }

        string Version { get; }

        /// <summary>
        /// Full paths of the files that the plug-in needs.
        /// </summary>
        string[] RequiredFiles { get; }
    }

    /// <summary>
    /// A loaded plug-in and the assembly it came from.
    /// </summary>
    public class AvailablePlugin
    {
        public IPlugin Instance { get; set; }

        public string AssemblyPath { get; set; }
    }

    public class PluginServices
    {
        public readonly List<AvailablePlugin> AvailablePlugins = new List<AvailablePlugin>();

        /// <summary>
        /// Loads one instance of each public class that implements IPlugin in the folder's .dll files.
        /// </summary>
        public void FindPlugins(string folder)
        {
            if (!Directory.Exists(folder)) return;

            foreach (string file in Directory.GetFiles(folder, "*.dll"))
            {
                Assembly assembly;
                try { assembly = Assembly.LoadFrom(file); }
                catch (BadImageFormatException) { continue; }

                foreach (Type type in assembly.GetExportedTypes())
                    if (type.IsClass && !type.IsAbstract && typeof(IPlugin).IsAssignableFrom(type))
                        AvailablePlugins.Add(new AvailablePlugin() { Instance = (IPlugin)Activator.CreateInstance(type), AssemblyPath = file });
            }
        }
    }
}
