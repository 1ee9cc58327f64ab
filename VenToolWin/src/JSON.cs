/*
 * Holds the platform's records as plain classes whose properties are all strings, so ids,
 * timestamps and status codes stay as text and none of these types converts, checks or links them.
 * Two of them are read elsewhere in this document. PostStrings copies the SessionToken and
 * DeviceToken of a LogIn into every request body except the login body. PostString_FirmwareUpdate
 * writes SoftwareVersions.id into its request.
 */
using System.Windows.Forms;

namespace VenToolWin
{
    /// <summary>
    /// Unlike most classes here, its properties have no initializer, so an unset field reads as
    /// null rather than as an empty string.
    /// </summary>
    public class VenCubes_2
    {
        public string vencube_id { get; set; }
        public string vencube_serial_number { get; set; }
        public string vencube_version { get; set; }
        public string machine_serial_number { get; set; }
        public string machine_device_number { get; set; }
        public string site_name { get; set; }
        public string site_address { get; set; }
        public string site_zip { get; set; }
        public string site_city { get; set; }
        public string site_description { get; set; }    
        public string container_name { get; set; }    
    }
    public class JSON
    {
        public string Name { get; set; }
        public string Value { get; set; }
    }

    /// <summary>
    /// SessionToken and DeviceToken start as null. When PostStrings concatenates a null token into
    /// a request, C# string concatenation adds nothing, so the body carries an empty quoted token.
    /// </summary>
    public class LogIn
    {
        public string SessionToken { get; set; }
        public string ValidUntil { get; set; }
        public string DeviceToken { get; set; }
    }

    public class Identity
    {
        /// <summary>
        /// The "" initializers mean an unset property of Identity, or of any class below
        /// initialized the same way, reads as an empty string and never as null.
        /// </summary>
        public string user_id { get; set; } = "";
        public string user_EMail { get; set; } = "";
        public string user_FirstName { get; set; } = "";
        public string user_LastName { get; set; } = "";
    }

    /// <summary>
    /// LatestEVA50, LatestEVA55 and LatestEVA99 have the same shape and differ only in the prefix
    /// of their property names. The same holds for GetEva_50, GetEva_55 and GetEva_99.
    /// </summary>
    public class LatestEVA50
    {
        public string LatestEVA50_jobID { get; set; } = "";
        public string LatestEVA50_startTstamp { get; set; } = "";
    }

    public class LatestEVA55
    {
        public string LatestEVA55_jobID { get; set; } = "";
        public string LatestEVA55_startTstamp { get; set; } = "";
    }
    public class LatestEVA99
    {
        public string LatestEVA99_jobID { get; set; } = "";
        public string LatestEVA99_startTstamp { get; set; } = "";
    }

    public class SendEva
    {
        public string jobID_SendEva { get; set; } = "";
        public string fileID_SendEva { get; set; } = "";
    }

    public class JobID_SoftwareUpdate
    {
        public string VC_SerialNumber { get; set; } = "";
        public string JobID { get; set; } = "";
    }

    public class JobStatus
    {
        public string statusID { get; set; } = "";
        public string statusName { get; set; } = "";
        public string startTstamp { get; set; } = "";
    }

    public class PendingEvaXXJobs
    {
        public string id { get; set; } = "";
        public string startTstamp { get; set; } = "";
    }

    public class PendingJobs
    {
        public string jobid { get; set; } = "";
        public string starttstamp { get; set; } = "";
    }

    public class GetEva_50
    {
        public string jobid_CreateEVA_50 { get; set; } = "";
        public string EVA_50_File { get; set; } = "";
    }
    public class GetEva_55
    {
        public string jobid_CreateEVA_55 { get; set; } = "";
        public string EVA_55_File { get; set; } = "";
    }
    public class GetEva_99
    {
        public string jobid_CreateEVA_99 { get; set; } = "";
        public string EVA_99_File { get; set; } = "";
    }

    public class SoftwareVersions
    {
        /// <summary>
        /// PostString_FirmwareUpdate writes this value without quotes, so it must be numeric text
        /// such as 3. The empty default leaves no value after the key, the body does not parse, and
        /// that method returns an empty string.
        /// </summary>
        public string id { get; set; } = "";
        public string identifier { get; set; } = "";
        public string file_date { get; set; } = "";
        public string comment { get; set; } = "";
        public string vencube_type { get; set; } = "";
    }

    public class JobGroup
    {
        public string id { get; set; } = "";
        public string comment { get; set; } = "";
        public string tstamp { get; set; } = "";
    }

    public class JobGroup_VenCube_Assignment
    {
        public string group_id { get; set; } = "";
        public string job_id { get; set; } = "";
        public string vencube_id { get; set; } = "";
        public string vencube_serialnumber { get; set; } = "";
        public string startTstamp { get; set; } = "";
        public string statusId { get; set; } = "";
        public string statusName { get; set; } = "";
        public string config { get; set; } = "";
    }
}
