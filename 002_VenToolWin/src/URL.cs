namespace VenToolWin
{
    /// <summary>
    /// Each address is a get-only property that returns a constant, so changing a target means
    /// editing it here. All of them share one base path, so moving the service touches every line.
    /// An instance is needed because the properties are not static.
    /// </summary>
    public class URL
    {
        public string URL_FirmwareUpdate => "https://adapter.example/100/Ventoolthin/config/updatesoftware";
        public string URL_LogIn => "https://adapter.example/100/Ventoolthin/auth/login";
        public string URL_LogOut => "https://adapter.example/100/Ventoolthin/auth/logout";
        public string URL_GetVenCubes => "https://adapter.example/100/Ventoolthin/config/listvencubes";
        public string URL_Get_JobGroup_VenCube_Assignment => "https://adapter.example/100/Ventoolthin/config/getjobgroup";
        public string URL_CreateJobID_For_Read_EVA_XX => "https://adapter.example/100/Ventoolthin/config/readeva";
        public string URL_Get_LatestEVA_XX_JobID => "https://adapter.example/100/Ventoolthin/config/getlastevainfo";
        public string URL_Get_JobStatus => "https://adapter.example/100/Ventoolthin/config/getjobstatus";
        public string URL_Get_EVA_XX_File => "https://adapter.example/100/Ventoolthin/config/geteva";
        public string URL_Send_EVA_XX_File => "https://adapter.example/100/Ventoolthin/config/sendeva";
        public string URL_Get_Identity => "https://adapter.example/100/Ventoolthin/auth/identity";
        public string URL_Get_ValidUntil => "https://adapter.example/100/Ventoolthin/auth/validate";
        public string URL_GetPending_EVA_XX_Jobs => "https://adapter.example/100/Ventoolthin/config/getpendingevajobids";
        public string URL_GetSoftwareVersions => "https://adapter.example/100/Ventoolthin/config/listsoftware";
        public string URL_GetJobGroups => "https://adapter.example/100/Ventoolthin/config/listjobgroups";
        public string URL_GetPendingJobs => "https://adapter.example/100/Ventoolthin/config/getpendingjobs";
    }
}
