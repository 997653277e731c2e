// Stand-in for the EveMeep updater, a separate program that can't be had here. It reads the
// Components.xml that EveMeep3 writes (its path is the first argument) and prints each component:
// type, name, version and MD5. It downloads and replaces nothing.
using System;
using System.Xml.Linq;

namespace EveMeep_Updater
{
    static class Program
    {
        static void Main(string[] args)
        {
            foreach (XElement component in XDocument.Load(args[0]).Root.Elements("Component"))
                Console.WriteLine("{0} {1} {2} {3}", (string)component.Element("ComponentType"), (string)component.Element("Name"),
                                  (string)component.Element("CurrentVersion"), (string)component.Element("CurrentMD5"));
        }
    }
}
