/*
 * Supplies the endpoint addresses of the platform the tool talks to, each made by appending a
 * fixed path to the application-scoped base setting. That setting has no setter, so the addresses
 * change only through the config file.
 */
namespace VenToolWin
{
    /// <summary>
    /// Each address is a get-only property built from the base address in the setting
    /// PlatformBaseUrl (VenToolWin.exe.config) and its own path. An instance is needed because
    /// the properties are not static.
    /// </summary>
    public class URL
    {
        /// <summary>
        /// The address is built anew on every read, not cached. A base of B yields B +
        /// "/config/updatesoftware". Since each path begins with a slash, the base should not end
        /// with one, or the address would hold a double slash.
        /// </summary>
        public string URL_FirmwareUpdate => Properties.Settings.Default.PlatformBaseUrl + "/config/updatesoftware";
        /// <summary>
        /// Paths under /auth serve login, logout, identity and validation; all the others sit under
        /// /config.
        /// </summary>
        public string URL_LogIn => Properties.Settings.Default.PlatformBaseUrl + "/auth/login";
        public string URL_LogOut => Properties.Settings.Default.PlatformBaseUrl + "/auth/logout";
        public string URL_GetVenCubes => Properties.Settings.Default.PlatformBaseUrl + "/config/listvencubes";
        public string URL_Get_JobGroup_VenCube_Assignment => Properties.Settings.Default.PlatformBaseUrl + "/config/getjobgroup";
        public string URL_CreateJobID_For_Read_EVA_XX => Properties.Settings.Default.PlatformBaseUrl + "/config/readeva";
        public string URL_Get_LatestEVA_XX_JobID => Properties.Settings.Default.PlatformBaseUrl + "/config/getlastevainfo";
        public string URL_Get_JobStatus => Properties.Settings.Default.PlatformBaseUrl + "/config/getjobstatus";
        public string URL_Get_EVA_XX_File => Properties.Settings.Default.PlatformBaseUrl + "/config/geteva";
        public string URL_Send_EVA_XX_File => Properties.Settings.Default.PlatformBaseUrl + "/config/sendeva";
        public string URL_Get_Identity => Properties.Settings.Default.PlatformBaseUrl + "/auth/identity";
        public string URL_Get_ValidUntil => Properties.Settings.Default.PlatformBaseUrl + "/auth/validate";
        public string URL_GetPending_EVA_XX_Jobs => Properties.Settings.Default.PlatformBaseUrl + "/config/getpendingevajobids";
        public string URL_GetSoftwareVersions => Properties.Settings.Default.PlatformBaseUrl + "/config/listsoftware";
        public string URL_GetJobGroups => Properties.Settings.Default.PlatformBaseUrl + "/config/listjobgroups";
        public string URL_GetPendingJobs => Properties.Settings.Default.PlatformBaseUrl + "/config/getpendingjobs";
    }
}
