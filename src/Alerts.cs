/*
 * Turns log notifications and profile updates into system-tray balloon tips. Initialize builds one
 * static instance, whose constructor subscribes to NotificationLog.Notification and to the profile
 * changing and changed events. On a profile switch it detaches its ProfileUpdatedEvent handler
 * from the outgoing profile and attaches it to the incoming one. Each update of that profile runs
 * CheckIndustryJobs, which gathers jobs that ended within the last minute and raises one Info
 * notification through NotificationLog. Balloons go through the shared static NotifyIcon and are
 * dropped while none is set.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using EveAPI;
using Core;
using EveAPI.API;
using Core.Database;

namespace EveMeep3
{
    class Alerts
    {
        #region Member Declarations

        /// <summary>
        /// Holds the single instance, so repeated Initialize calls neither subscribe the handlers
        /// twice nor replace the NotifyIcon.
        /// </summary>
        private static Alerts m_alert = null;
        /// <summary>
        /// The balloon timeout is in milliseconds: 2 * 1000 gives 2000 ms.
        /// </summary>
        private static int m_defaultDelay = 2 * 1000;
        /// <summary>
        /// Stays null when only the parameterless constructor ran, and while it is null
        /// ShowBalloonTip does nothing.
        /// </summary>
        private static NotifyIcon m_notify = null;

        #endregion

        #region Constructors

        /// <summary>
        /// The handlers are attached to static events, so those events keep this instance
        /// referenced.
        /// </summary>
        public Alerts()
        {
            /* Event wireups */
            NotificationLog.Notification += new EventHandler<NotificationLog.NotificationEventArgs>(NotificationLog_Notification);

            Common.ProfileChangedEvent += new EventHandler(Common_ProfileChangedEvent);
            Common.ProfileChangingEvent += new EventHandler(Common_ProfileChangingEvent);
        }

        void Common_ProfileChangingEvent(object sender, EventArgs e)
        {
            // The sender is taken as the outgoing profile, and detaching here stops its updates
            // from triggering job checks. The exact type test means a sender of a subclass of
            // Profile is ignored.
            if (sender != null) if (sender.GetType() == typeof(EveAPI.Profile)) ((EveAPI.Profile)sender).ProfileUpdatedEvent -= Profile_ProfileUpdatedEvent;
        }

        void Common_ProfileChangedEvent(object sender, EventArgs e)
        {
            // Attaches to the incoming profile. The same exact-type test as the changing handler
            // applies.
            if (sender != null) if (sender.GetType() == typeof(EveAPI.Profile)) ((EveAPI.Profile)sender).ProfileUpdatedEvent += Profile_ProfileUpdatedEvent;
        }

        /// <summary>
        /// Chains to the parameterless constructor, so the event handlers are attached before the
        /// icon is stored.
        /// </summary>
        public Alerts(NotifyIcon notify)
            : this()
        {
            m_notify = notify;
        }

        #endregion

        #region Internal Methods

        public static void Initialize(NotifyIcon notify)
        {
            if (m_alert == null) m_alert = new Alerts(notify);
        }


        #endregion

        #region Private Methods

        private static void ShowBalloonTip(string tipTitle, string tipText)
        {
            ShowBalloonTip(tipTitle, tipText, ToolTipIcon.None);
        }

        private static void ShowBalloonTip(string tipTitle, string tipText, ToolTipIcon icon)
        {
            // With no icon set, the tip is silently skipped rather than throwing.
            if (m_notify != null) m_notify.ShowBalloonTip(m_defaultDelay, tipTitle, tipText, icon);
        }
        #endregion

        #region Event Handlers

        void NotificationLog_Notification(object sender, NotificationLog.NotificationEventArgs e)
        {
            // With the Error_Nag setting off, only error-level notifications are dropped here; the
            // other levels carry on.
            if (!Properties.Settings.Default.Error_Nag) if (e.Level == NotificationLog.NotificationLevel.Error) return;

            // This relies on the enum order: only levels ordered above Verbose reach a balloon.
            if (e.Level > NotificationLog.NotificationLevel.Verbose)
            {
                ToolTipIcon level;
                switch (e.Level)
                {
                    case NotificationLog.NotificationLevel.Info:
                        level = ToolTipIcon.Info;
                        break;
                    case NotificationLog.NotificationLevel.Warn:
                        level = ToolTipIcon.Warning;
                        break;
                    case NotificationLog.NotificationLevel.Error:
                        level = ToolTipIcon.Error;
                        break;
                    // Any other level ordered above Verbose falls back to the Info icon.
                    default:
                        level = ToolTipIcon.Info;
                        break;
                }
                // The sender name becomes the balloon title and the message becomes its body.
                ShowBalloonTip(e.SenderName, e.Message, level);
            }
        }

        void Profile_ProfileUpdatedEvent(object sender, EventArgs e)
        {
            // Only a sender whose type is exactly Profile triggers a job check.
            if (sender != null) if (sender.GetType() == typeof(EveAPI.Profile)) CheckIndustryJobs((EveAPI.Profile)sender);
        }



        #region Industry Alerts
        /// <summary>
        /// Builds one text block for every finished job in the profile and raises a single
        /// notification for them, so no balloon is shown from here directly.
        /// </summary>
        private static void CheckIndustryJobs(Profile prof)
        {
            /* Check user settings */
            if (!Properties.Settings.Default.Alert_Industry) return;

            if (prof == null) return;

            // The count decides whether to notify, because tipText always holds its header line
            // and is never empty.
            int count = 0;
            StringBuilder tipText = new StringBuilder();
            tipText.AppendLine("The following jobs have finished:");

            foreach (BaseEntity bEntity in prof.EntityList)
            {
                // Entities with no API data or no industry list are skipped instead of failing the
                // whole check.
                if (bEntity == null || bEntity.API == null || bEntity.API.Industry == null) continue;

                // A job counts when now minus its end time, both in UTC, is from zero to under one
                // minute. Ended 30 s ago gives 0.5 and is listed; ended 90 s ago gives 1.5 and is not,
                // nor is a job still running, which gives a negative value. So a job is reported
                // only if a profile update arrives within a minute of its end.
                var finished = from ind in bEntity.API.Industry
                               let sinceEnd = (DateTime.Now.ToUniversalTime() - ind.endProductionTime).TotalMinutes
                               where sinceEnd >= 0 && sinceEnd < 1
                               select new { ind.installedItemTypeID, ind.installerID, ind.activityID };

                            
                            // Each job adds one line of the form "activity - item : installer",
                            // for example "Production - <type name> : <entity name>".
                            foreach (var job in finished)
                            {
                                StringBuilder itemText = new StringBuilder();

                                //activity type, state typeid and name
                                switch (job.activityID)
                                {
                                    // Activity IDs that no case matches add no prefix, so their
                                    // line begins with the item.
                                    case 1:
                                        itemText.Append("Production - ");
                                        break;
                                    case 3:
                                        itemText.Append("PE - ");
                                        break;
                                    case 4:
                                        itemText.Append("ME - ");
                                        break;
                                    case 5:
                                        itemText.Append("Copy - ");
                                        break;
                                    case 8:
                                        itemText.Append("Invention - ");
                                        break;
                                }

                                // The lookup takes a short key, so the installed item's type ID is
                                // narrowed before the search.
                                EveDatabaseDataSet.invTypesRow product = CoreClass.EveDataset.invTypes.FindBytypeID((short)job.installedItemTypeID);

                                // When the type is not in the static data, the numeric type ID is
                                // shown instead.
                                if (product != null) itemText.Append(product.typeName);
                                else itemText.Append(job.installedItemTypeID.ToString());

                                //character or corp 
                                if (bEntity.ID == job.installerID) itemText.Append(" : " + bEntity.Name);
                                else itemText.Append(" : " + Blueprints.FindNameOfInstaller(prof, job.installerID));

                                tipText.AppendLine(itemText.ToString());
                                count++;
                            }
            }

            // The sender is passed as null, and the notification carries the header plus one line
            // per job.
            if (count > 0) NotificationLog.RaiseNotifyEvent(null, "Industry Jobs Complete", NotificationLog.NotificationLevel.Info, tipText.ToString());
        }

        #endregion

        #endregion
    }
}
