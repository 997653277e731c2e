/*
 * Downloads an EVE API account's characters and their data. Update fetches the character list and,
 * for each character, builds a fresh BaseEntity that UpdateEntity fills from three more pages.
 * EntityList is replaced only when the list call succeeds, while ProfileUpdatedEvent is raised
 * either way. Call builds each request URL from the settings' base address, the user ID and the
 * escaped key. It turns web or XML errors, or an error element in the reply, into NotificationLog
 * messages and a null result.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using Core;
using EveAPI.API;
using EveMeep3;

namespace EveAPI
{
    /// <summary>
    /// An EVE API account and the data of its characters.
    /// </summary>
    public class Profile
    {
        public Profile(int userID, string apiKey)
        {
            UserID = userID;
            ApiKey = apiKey;
            EntityList = new List<BaseEntity>();
        }

        public int UserID { get; private set; }

        public string ApiKey { get; private set; }

        public List<BaseEntity> EntityList { get; private set; }

        /// <summary>
        /// Raised with the profile as sender after each update.
        /// </summary>
        public event EventHandler ProfileUpdatedEvent;

        public BaseEntity GetEntity(int id)
        {
            return EntityList.Find(w => w.ID == id);
        }

        /// <summary>
        /// Downloads the account's characters and each one's assets, industry jobs and standings.
        /// A failed call leaves that part empty; a failed character list keeps the old entities.
        /// </summary>
        public void Update()
        {
            XElement result = Call("account/Characters.xml.aspx", "");
            if (result != null)
            {
                // New entities go into a separate list, so EntityList keeps the previous
                // characters until all are downloaded and is then swapped in whole.
                List<BaseEntity> entities = new List<BaseEntity>();
                foreach (XElement row in result.Descendants("row"))
                {
                    // Explicit int conversion of a missing XAttribute throws
                    // ArgumentNullException, so each row must carry characterID.
                    BaseEntity entity = new BaseEntity((int)row.Attribute("characterID"), (string)row.Attribute("name"));
                    // Each character's three API calls run one after another on the calling thread
                    // before the next character starts.
                    UpdateEntity(entity);
                    entities.Add(entity);
                }
                EntityList = entities;
            }

            // Raised even when the character call failed, so listeners also see updates that
            // changed nothing.
            if (ProfileUpdatedEvent != null) ProfileUpdatedEvent(this, EventArgs.Empty);
        }

        private void UpdateEntity(BaseEntity entity)
        {
            // Call appends this after the key, giving ...&apiKey=KEY&characterID=ID.
            string character = "&characterID=" + entity.ID;

            XElement assets = Call("char/AssetList.xml.aspx", character);
            // Top-level rowsets get container 0, so their rows rely on carrying their own
            // locationID.
            if (assets != null)
                foreach (XElement rowset in assets.Elements("rowset")) ReadAssets(entity.API.Assets, rowset, 0);

            XElement jobs = Call("char/IndustryJobs.xml.aspx", character);
            // Jobs are appended, relying on a new entity's lists starting empty.
            if (jobs != null)
                entity.API.Industry.AddRange(from row in jobs.Descendants("row")
                                             select new IndustryJob()
                                             {
                                                 installerID = (int)row.Attribute("installerID"),
                                                 installedItemTypeID = (int)row.Attribute("installedItemTypeID"),
                                                 activityID = (int)row.Attribute("activityID"),
                                                 beginProductionTime = ParseTime((string)row.Attribute("beginProductionTime")),
                                                 endProductionTime = ParseTime((string)row.Attribute("endProductionTime"))
                                             });

            XElement standings = Call("char/Standings.xml.aspx", character);
            if (standings != null)
                entity.API.Standings.AddRange(from row in standings.Descendants("row")
                                              select new standingItem()
                                              {
                                                  // A row carries toName or fromName; ?? takes
                                                  // whichever is present, and name is null when
                                                  // neither is.
                                                  name = (string)(row.Attribute("toName") ?? row.Attribute("fromName")),
                                                  standing = (double)row.Attribute("standing")
                                              });
        }

        /// <summary>
        /// Adds a rowset's items; items in a nested contents rowset are located in their container.
        /// </summary>
        private static void ReadAssets(Assets assets, XElement rowset, int containerID)
        {
            foreach (XElement row in rowset.Elements("row"))
            {
                int itemID = (int)row.Attribute("itemID");
                // A missing locationID converts to a null int?, so the container's ID is used:
                // item 5 in a contents rowset under item 100 gets locationID 100, which is what
                // ContainerPage filters on.
                assets.Add(new Assets.Item() { itemID = itemID, locationID = (int?)row.Attribute("locationID") ?? containerID, typeID = (int)row.Attribute("typeID") });
                // Recursion goes one level per nested rowset, passing this item's ID as the
                // container for its contents.
                foreach (XElement contents in row.Elements("rowset")) ReadAssets(assets, contents, itemID);
            }
        }

        private static DateTime ParseTime(string time)
        {
            // The text must match the pattern exactly, or FormatException is thrown;
            // AssumeUniversal with AdjustToUniversal yields a Utc-kind DateTime without shifting
            // the clock value.
            return DateTime.ParseExact(time, "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture,
                                       DateTimeStyles.AssumeUniversal | DateTimeStyles.AdjustToUniversal);
        }

        /// <summary>
        /// Calls an API page; returns its result element, or null after sending the error to the
        /// NotificationLog.
        /// </summary>
        private XElement Call(string page, string arguments)
        {
            // page ends the path and arguments begins with '&', so both sit after the userID and
            // apiKey query parts; only the key is escaped.
            string url = EveMeep3.Properties.Settings.Default.ApiUrl + page + "?userID=" + UserID + "&apiKey=" + Uri.EscapeDataString(ApiKey) + arguments;
            try
            {
                using (WebClient client = new WebClient() { Encoding = Encoding.UTF8 })
                {
                    // Malformed text throws XmlException, caught below.
                    XElement root = XDocument.Parse(client.DownloadString(url)).Root;
                    XElement error = root.Element("error");
                    // A reply lacking a result element also gives null here, because Element
                    // returns null.
                    if (error == null) return root.Element("result");

                    // API-reported errors are logged, and the method then falls through to return
                    // null.
                    NotificationLog.RaiseNotifyEvent(this, "EVE API", NotificationLog.NotificationLevel.Error, error.Value);
                }
            }
            catch (Exception ex) when (ex is WebException || ex is XmlException)
            {
                // Only web and XML failures are caught; any other exception reaches Update's
                // caller.
                NotificationLog.RaiseNotifyEvent(this, "EVE API", NotificationLog.NotificationLevel.Error, ex.Message);
            }
            return null;
        }
    }
}
