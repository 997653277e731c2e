/*
 * Loads the core database, picks a free loopback port, starts the Python script eveapi.py with
 * that port and a fresh temporary folder, and waits until the port accepts connections. It then
 * writes XML result files into that folder for one account with two characters: a character list,
 * asset lists (one with nested contents), standings and industry jobs. AppCollection shares one
 * instance across every class marked [Collection("App")]. The assembly attribute turns off
 * parallel runs, so those classes never use the shared settings and folder at the same time.
 * Dispose kills the process and deletes the folder.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Core;
using EveAPI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace EveMeep3.Tests
{
    /// <summary>
    /// Loads the database as Program does and runs the EVE API stand-in with an account of two
    /// characters.
    /// </summary>
    public class AppFixture : IDisposable
    {
        public const int UserID = 1001, Alice = 90000001, Bob = 90000002;
        /// <summary>
        /// A new GUID per run keeps the folder unique, so files left by an earlier run are never
        /// read; Dispose deletes it recursively.
        /// </summary>
        public static readonly string Data = Path.Combine(Path.GetTempPath(), "evemeep3-api-" + Guid.NewGuid().ToString("N"));
        private Process m_server;

        public AppFixture()
        {
            CoreClass.LoadDatabase();

            string root = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(root, "stubs"))) root = Path.GetDirectoryName(root);
            // Binding to port 0 lets the OS choose a free port; the listener is stopped at once so
            // the script can bind the same port.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            m_server = Process.Start(new ProcessStartInfo("python3", string.Format("\"{0}\" {1} \"{2}\"", Path.Combine(root, "stubs", "eveapi.py"), port, Data)) { UseShellExecute = false });
            // Set before any Profile is built, so every API request made through this setting goes
            // to the started process.
            Properties.Settings.Default["ApiUrl"] = "http://127.0.0.1:" + port + "/";
            // Tries up to 50 times, 100 ms apart (about 5 s), and stops at the first connection
            // that succeeds; if none does, the loop just ends and setup carries on.
            for (int i = 0; i < 50; i++)
                try { new TcpClient("127.0.0.1", port).Close(); break; }
                catch (SocketException) { Thread.Sleep(100); }

            // Account-level calls go in a folder named by the user ID and per-character calls in
            // "user/character"; each call's file is named call + ".xml".
            Write(UserID.ToString(), "Characters", Rowset("characters", "<row name=\"Alice Pilot\" characterID=\"90000001\" /><row name=\"Bob Miner\" characterID=\"90000002\" />"));
            Write(UserID + "/" + Alice, "AssetList", Rowset("assets",
                "<row itemID=\"1\" locationID=\"60003760\" typeID=\"17812\" /><row itemID=\"2\" locationID=\"60003760\" typeID=\"3467\">" +
                Rowset("contents", "<row itemID=\"3\" typeID=\"34\" />") + "</row><row itemID=\"4\" locationID=\"60004588\" typeID=\"603\" />"));
            Write(UserID + "/" + Bob, "AssetList", Rowset("assets", "<row itemID=\"10\" locationID=\"60008494\" typeID=\"36\" /><row itemID=\"11\" locationID=\"60003760\" typeID=\"36\" />"));
            // Alice has standings both to and from others, while Bob only has standings from
            // others.
            Write(UserID + "/" + Alice, "Standings", "<standingsTo>" + Rowset("characters", "<row toID=\"5\" toName=\"Some Pilot\" standing=\"-2\" />") +
                "</standingsTo><standingsFrom>" + Rowset("NPCCorporations", "<row fromID=\"6\" fromName=\"Caldari Navy\" standing=\"5.5\" />") + "</standingsFrom>");
            Write(UserID + "/" + Bob, "Standings", "<standingsFrom>" + Rowset("NPCCorporations", "<row fromID=\"7\" fromName=\"Brutor Tribe\" standing=\"3\" />") + "</standingsFrom>");
            WriteJobs();
        }

        /// <summary>
        /// Alice's jobs ended 30 s ago (Rifter), end in an hour (Merlin) and ended an hour ago
        /// (Kestrel); Bob's ended 20 s ago (Condor, installed by Alice).
        /// </summary>
        public static void WriteJobs()
        {
            // End times are relative to now, so calling this again refreshes them for a later
            // test.
            Write(UserID + "/" + Alice, "IndustryJobs", Rowset("jobs", Job(Alice, 587, 1, -30) + Job(Alice, 603, 1, 3600) + Job(Alice, 602, 4, -3600)));
            Write(UserID + "/" + Bob, "IndustryJobs", Rowset("jobs", Job(Alice, 583, 5, -20)));
        }

        public static Profile NewProfile()
        {
            Profile profile = new Profile(UserID, "key");
            profile.Update();
            return profile;
        }

        private static string Job(int installer, int type, int activity, int endInSeconds)
        {
            // Begin is two hours before end, so endInSeconds -30 gives a job that began 2 h 30 s
            // ago and ended 30 s ago, both in UTC with no zone marker.
            DateTime end = DateTime.UtcNow.AddSeconds(endInSeconds);
            return string.Format("<row installerID=\"{0}\" installedItemTypeID=\"{1}\" activityID=\"{2}\" beginProductionTime=\"{3:yyyy-MM-dd HH:mm:ss}\" endProductionTime=\"{4:yyyy-MM-dd HH:mm:ss}\" />",
                                 installer, type, activity, end.AddHours(-2), end);
        }

        private static string Rowset(string name, string rows)
        {
            return "<rowset name=\"" + name + "\">" + rows + "</rowset>";
        }

        private static void Write(string folder, string call, string result)
        {
            Directory.CreateDirectory(Path.Combine(Data, folder));
            // Wraps each result in a version-2 eveapi envelope.
            File.WriteAllText(Path.Combine(Data, folder, call + ".xml"), "<eveapi version=\"2\"><result>" + result + "</result></eveapi>");
        }

        public void Dispose()
        {
            m_server.Kill();
            Directory.Delete(Data, true);
        }
    }

    [CollectionDefinition("App")]
    public class AppCollection : ICollectionFixture<AppFixture>
    {
    }
}
