namespace EveAPI.API
{
    public static class Blueprints
    {
        /// <summary>
        /// Names the profile's entity that installed a job, else gives its ID as text.
        /// </summary>
        public static string FindNameOfInstaller(Profile profile, int installerID)
        {
            BaseEntity entity = profile.GetEntity(installerID);
            return entity != null ? entity.Name : installerID.ToString();
        }
    }
}
