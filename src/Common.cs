using System;
using EveMeep3.Types;

namespace EveMeep3
{
    /// <summary>
    /// State shared by the whole program: the current profile and the loaded plug-ins.
    /// </summary>
    public static class Common
    {
        private static EveAPI.Profile m_profile = null;

        /// <summary>
        /// Raised with the outgoing profile as sender before the profile changes.
        /// </summary>
        public static event EventHandler ProfileChangingEvent;

        /// <summary>
        /// Raised with the new profile as sender after the profile changed.
        /// </summary>
        public static event EventHandler ProfileChangedEvent;

        public static EveAPI.Profile Profile
        {
            get { return m_profile; }
            set
            {
                if (ProfileChangingEvent != null) ProfileChangingEvent(m_profile, EventArgs.Empty);
                m_profile = value;
                if (ProfileChangedEvent != null) ProfileChangedEvent(m_profile, EventArgs.Empty);
            }
        }

        public static readonly PluginServices Plugins = new PluginServices();
    }
}
