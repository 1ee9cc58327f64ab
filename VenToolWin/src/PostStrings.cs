/*
 * Builds the JSON request bodies for the platform calls as text, one public method per call. Every
 * body except the login body starts with the SessionToken and DeviceToken of the LogIn in
 * objLogIn, so a LogIn must be set through the constructor or the setter before any other method
 * runs. Each method concatenates its parameters into a string, keeps it in its own private
 * property, and parses it with JObject.Parse only as a validity check. On a parse error it logs
 * the message, passes the exception to Globals.GetErrorMessageBox with the tag WebReq and the
 * method name, and returns an empty string instead of the body.
 */
using System;
using System.Reflection;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace VenToolWin
{
    public class PostStrings
    {   
        /// <summary>
        /// Callers can replace the LogIn, for example after a new login, but only this class can
        /// read it. Every method except PostString_LogIn reads its tokens before its try block, so
        /// a null objLogIn throws out of the method instead of giving an empty string.
        /// </summary>
        public LogIn objLogIn { private get; set; }
        /// <summary>
        /// Each private property below holds the last body built by one method and is overwritten
        /// on every call. No method reads another method's property.
        /// </summary>
        private string Post_GetPendingJobs { get; set; } = "";
        private string Post_LogIn { get; set; } = "";
        private string Post_LogOut { get; set; } = "";
        private string Post_Get_AssignedVenCubes { get; set; } = "";
        private string Post_Get_JobGroup_VenCube_Assignment { get; set; } = "";   
        private string Post_Get_AssignedVenCubes_2 { get; set; } = "";     
        private string Post_CreateJobID_For_Read_EVA_XX { get; set; } = "";
        private string Post_Get_LatestEVA_XX_JobID { get; set; } = "";
        private string Post_Get_JobStatus { get; set; } = "";
        private string Post_Get_EVA_XX_File { get; set; } = "";
        private string Post_Send_EVA_XX_File { get; set; } = "";
        private string Post_Get_Identity { get; set; } = "";     
        private string Post_Get_ValidUntil { get; set; } = "";    
        private string Post_GetPendingEvaXXJobs { get; set; } = "";
        private string Post_GetSoftwareVersions { get; set; } = "";
        private string Post_FirmwareUpdate { get; set; } = "";
        private string Post_GetJobGroup { get; set; } = "";

        /// <summary>
        /// Keeps the reference as passed, so later changes to that LogIn's tokens appear in every
        /// body built afterwards.
        /// </summary>
        public PostStrings(LogIn p_objLogIn)
        {
            objLogIn = p_objLogIn;
        }

        //Send firmware update request to the given VenCubes
        public string PostString_FirmwareUpdate(string p_vencubeid, SoftwareVersions p_objSoftwareVersion, bool p_Creatjobgroup, string p_StartTimeStamp, string p_Comment, string p_Jobgroupid)
        {
            // The job group id is written without quotes. An empty one becomes the JSON literal
            // null, and a non-empty one must be valid JSON on its own, such as a number.
            if (string.IsNullOrEmpty(p_Jobgroupid)) p_Jobgroupid = "null";
            // These two become a null reference, not the text null. For the timestamp this selects
            // the branch below that writes a JSON null, and for the comment JsonConvert.ToString
            // receives null.
            if (string.IsNullOrEmpty(p_StartTimeStamp)) p_StartTimeStamp = null;
            if (string.IsNullOrEmpty(p_Comment) ) p_Comment = null;
            // The ids go between square brackets without quotes, so p_vencubeid is a
            // comma-separated list of JSON values: "12,15" gives [12,15] and a single "12" gives
            // [12].
            Post_FirmwareUpdate = "{ \"sessiontoken\": \"" + objLogIn.SessionToken 
                + "\", \"devicetoken\": \""+ objLogIn.DeviceToken 
                + "\",\"vencubeids\": [" + p_vencubeid + "],\"vencubesoftwareid\": " + p_objSoftwareVersion.id + ",";
            if (p_StartTimeStamp == null )
            {
                // The literal is written without quotes, so the body holds a JSON null and not a
                // string.
                Post_FirmwareUpdate += "\"starttstamp\": null,";
            }
            else
            {
                // A non-empty timestamp is put between quotes as given, with no format check. Any
                // text without a double quote or backslash passes the parse check.
                Post_FirmwareUpdate += "\"starttstamp\": \"" + p_StartTimeStamp + "\",";
            }
            // bool.ToString() gives "True" or "False", and ToLower turns that into the JSON
            // literals true and false.
            // The typed comment is JSON-escaped; a null comment is sent as "".
            Post_FirmwareUpdate += "\"createjobgroup\": " + p_Creatjobgroup.ToString().ToLower() + ",\"comment\": " + JsonConvert.ToString(p_Comment) + ",\"jobgroupid\":" + p_Jobgroupid + "}";
            // Example: ids "12,15", software id "3", createjobgroup true, and an empty timestamp,
            // comment and group id give vencubeids [12,15], vencubesoftwareid 3, starttstamp null,
            // createjobgroup true, comment "" and jobgroupid null after the two tokens. That text
            // parses and is returned as built.
            try
            {
                // The parsed object is discarded. The method returns the concatenated string, not
                // a re-serialized form of it.
                JObject objPost_FirmwareUpdate = JObject.Parse(Post_FirmwareUpdate);
            }
            catch(Exception e)
            {
                Logger.WriteToErrorLog(e.Message.ToString());
                Globals.GetErrorMessageBox(e, "WebReq", MethodBase.GetCurrentMethod().Name);
                Post_FirmwareUpdate = "";          
            }
            return Post_FirmwareUpdate;
        }

        //get pending jobs for specific VenCube
        public string PostString_GetPendingJobs(string p_vencubeid)
        {
          
            // p_vencubeid is placed between quotes without escaping, so it must contain no double
            // quote or backslash for the parse check to pass. The same holds for the tokens and
            // for every other unescaped parameter in this class.
            Post_GetPendingJobs = "{ \"sessiontoken\": \"" + objLogIn.SessionToken + "\", \"devicetoken\": \"" + objLogIn.DeviceToken + "\", \"vencubeid\": \"" + p_vencubeid + "\" }";

            try
            {
                JObject objPost_GetPendingJobs = JObject.Parse(Post_GetPendingJobs);
            }
            catch (Exception e)
            {
                Logger.WriteToErrorLog(e.Message.ToString());
                Globals.GetErrorMessageBox(e, "WebReq", MethodBase.GetCurrentMethod().Name);
                Post_GetPendingJobs = "";
            }
            return Post_GetPendingJobs;
        }

        //Get ValidUntil
        public string PostString_Get_ValidUntil()
        {

            // Carries only the two tokens. PostString_LogOut, PostString_Get_Identity and
            // PostString_GetSoftwareVersions build the same JSON content and differ only in
            // spacing.
            Post_Get_ValidUntil = "{ \"sessiontoken\": \"" + objLogIn.SessionToken + "\", \"devicetoken\": \"" + objLogIn.DeviceToken + "\" }";
            try
            {
                JObject objPost_Get_ValidUntil = JObject.Parse(Post_Get_ValidUntil);
            }
            catch (Exception e)
            {
                Logger.WriteToErrorLog(e.Message.ToString());
                Globals.GetErrorMessageBox(e, "WebReq", MethodBase.GetCurrentMethod().Name);
                Post_Get_ValidUntil = "";
            }
            return Post_Get_ValidUntil;
        }

        //get job status of current jobid
        public string PostString_GetJobStatus(string p_jobid)
        {          
            // The job id is sent as a quoted string, here and in PostString_getEVA_XX, whatever
            // characters it holds.
            Post_Get_JobStatus = "{ \"sessiontoken\": \"" + objLogIn.SessionToken + "\", \"devicetoken\": \"" + objLogIn.DeviceToken + "\",\"jobid\": \"" + p_jobid + "\"}";
            try
            {
                JObject objPost_Get_JobStatus = JObject.Parse(Post_Get_JobStatus);
            }
            catch (Exception e)
            {
                Logger.WriteToErrorLog(e.Message.ToString());
                Globals.GetErrorMessageBox(e, "WebReq", MethodBase.GetCurrentMethod().Name);
                Post_Get_JobStatus = "";
            }
            return Post_Get_JobStatus;          
        }

        //get job id of the last created EVA file
        public string PostString_Get_LatestEVA_XX_JobID(string p_vencubeid, string p_evanum)
        {

            // p_evanum is sent under the key config. PostString_GetPendingEvaXXJobs builds its
            // body from the same two parameters in the same order.
            Post_Get_LatestEVA_XX_JobID = "{ \"sessiontoken\": \"" + objLogIn.SessionToken + "\", \"devicetoken\": \"" + objLogIn.DeviceToken + "\",\"vencubeid\": \"" + p_vencubeid + "\",\"config\": \"" + p_evanum + "\"}";
            try
            {
                JObject objPost_Get_LatestEVA_XX_JobID = JObject.Parse(Post_Get_LatestEVA_XX_JobID);
            }
            catch (Exception e)
            {
                Logger.WriteToErrorLog(e.Message.ToString());
                Globals.GetErrorMessageBox(e, "WebReq", MethodBase.GetCurrentMethod().Name);
                Post_Get_LatestEVA_XX_JobID = "";
            }
            return Post_Get_LatestEVA_XX_JobID;
        }

        //Create a new job id for read an EVA file
        public string PostString_CreateJobID_For_Read_EVA_XX(string p_vencubeid, string p_evanum)
        {         
            // Uses the same keys, order and parameters as PostString_Get_LatestEVA_XX_JobID, so
            // for equal inputs the two methods return identical text.
            Post_CreateJobID_For_Read_EVA_XX = "{ \"sessiontoken\": \"" + objLogIn.SessionToken + "\", \"devicetoken\": \"" + objLogIn.DeviceToken + "\",\"vencubeid\": \"" + p_vencubeid + "\",\"config\": \"" + p_evanum + "\"}";
            try
            {
                JObject objPost_CreateJobID_For_Read_EVA_XX = JObject.Parse(Post_CreateJobID_For_Read_EVA_XX);
            }
            catch (Exception e)
            {
                Logger.WriteToErrorLog(e.Message.ToString());
                Globals.GetErrorMessageBox(e, "WebReq", MethodBase.GetCurrentMethod().Name);
                Post_CreateJobID_For_Read_EVA_XX = "";
            }
            return Post_CreateJobID_For_Read_EVA_XX;
        }

        //Log In
        public string PostString_LogIn(string p_username, string p_password, string p_devicetoken)
        {            
            // Login reads nothing from objLogIn and takes the device token as a parameter, so it
            // works while objLogIn is still null. The typed values are JSON-escaped, so quotes and
            // backslashes in them reach the platform as typed.
            Post_LogIn = "{ \"email\": " + JsonConvert.ToString(p_username) + ", \"password\": " + JsonConvert.ToString(p_password) + ", \"devicetoken\": " + JsonConvert.ToString(p_devicetoken) + "}";
            // Every value in the login body is escaped, so this parse check succeeds whatever the
            // user typed.
            try
            {
                JObject objPost_LogIn = JObject.Parse(Post_LogIn);
            }
            catch (Exception e)
            {
                Logger.WriteToErrorLog(e.Message.ToString());
                Globals.GetErrorMessageBox(e, "WebReq", MethodBase.GetCurrentMethod().Name);
                Post_LogIn = "";
            }
            return Post_LogIn;  
        }

        //Log Out
        public string PostString_LogOut()
        {           
            // The tokens are read at call time, so logout sends whatever objLogIn holds at that
            // moment.
            Post_LogOut = "{ \"sessiontoken\": \"" + objLogIn.SessionToken + "\", \"devicetoken\": \"" + objLogIn.DeviceToken + "\" }";
            try
            {
                JObject objPost_LogOut = JObject.Parse(Post_LogOut);
            }
            catch (Exception e)
            {
                Logger.WriteToErrorLog(e.Message.ToString());
                Globals.GetErrorMessageBox(e, "WebReq", MethodBase.GetCurrentMethod().Name);
                Post_LogOut = "";
            }
            return Post_LogOut;
        }

        //Get the VenCube assignments of the given job group
        public string PostString_Get_JobGroup_VenCube_Assignment(string p_Group_ID)
        {
            // The group id is quoted here, whereas PostString_FirmwareUpdate writes its jobgroupid
            // without quotes.
            Post_Get_JobGroup_VenCube_Assignment = "{ \"sessiontoken\": \"" + objLogIn.SessionToken + "\", \"devicetoken\": \"" + objLogIn.DeviceToken + "\",\"jobgroupid\": \"" + p_Group_ID + "\"}";
            try
            {
                JObject objPost_Get_JobGroup_VenCube_Assignment = JObject.Parse(Post_Get_JobGroup_VenCube_Assignment);
            }
            catch (Exception e)
            {
                Logger.WriteToErrorLog(e.Message.ToString());
                Globals.GetErrorMessageBox(e, "WebReq", MethodBase.GetCurrentMethod().Name);
                Post_Get_JobGroup_VenCube_Assignment = "";
            }           
            return Post_Get_JobGroup_VenCube_Assignment;
        }


        //Get all VenCubes that are avaiable for the respective user account
        public string PostString_GetAllAssignedVenCubes()
        {
            // Takes no parameter, and vencubeserialnumber is always sent as an empty string.
            Post_Get_AssignedVenCubes = "{ \"sessiontoken\": \"" + objLogIn.SessionToken + "\", \"devicetoken\": \"" + objLogIn.DeviceToken + "\",\"vencubeserialnumber\": \"\"}";
            try
            {
                JObject objPost_Get_AssignedVenCubes = JObject.Parse(Post_Get_AssignedVenCubes);
            }
            catch (Exception e)
            {
                Logger.WriteToErrorLog(e.Message.ToString());
                Globals.GetErrorMessageBox(e, "WebReq", MethodBase.GetCurrentMethod().Name);
                Post_Get_AssignedVenCubes = "";
            }
            return Post_Get_AssignedVenCubes;
        }

        //Get all pending EVA_XX jobs for the current VenCube
        public string PostString_GetPendingEvaXXJobs(string p_vencubeid, string p_evanum)
        {
            Post_GetPendingEvaXXJobs = "{ \"sessiontoken\": \"" + objLogIn.SessionToken + "\", \"devicetoken\": \"" + objLogIn.DeviceToken + "\",\"vencubeid\": \"" + p_vencubeid + "\",\"config\": \"" + p_evanum + "\"}";
            try
            {
                JObject objPost_GetPendingEvaXXJobs = JObject.Parse(Post_GetPendingEvaXXJobs);
            }
            catch (Exception e)
            {
                Logger.WriteToErrorLog(e.Message.ToString());
                Globals.GetErrorMessageBox(e, "WebReq", MethodBase.GetCurrentMethod().Name);
                Post_GetPendingEvaXXJobs = "";
            }
            return Post_GetPendingEvaXXJobs;
        }

        //get EVA_XX file by using jobid
        public string PostString_getEVA_XX(string p_jobid)
        {           
            Post_Get_EVA_XX_File = "{ \"sessiontoken\": \"" + objLogIn.SessionToken + "\", \"devicetoken\": \"" + objLogIn.DeviceToken + "\",\"jobid\": \"" + p_jobid + "\"}";
            try
            {
                JObject objPost_Get_EVA_XX_File = JObject.Parse(Post_Get_EVA_XX_File);
            }
            catch (Exception e)
            {
                Logger.WriteToErrorLog(e.Message.ToString());
                Globals.GetErrorMessageBox(e, "WebReq", MethodBase.GetCurrentMethod().Name);
                Post_Get_EVA_XX_File = "";
            }
            return Post_Get_EVA_XX_File;         
        }

        //Upload EVA file to the respective VenCube by using vencubeid
        public string PostString_Send_EVA_XX_File(string p_vencubeid, string p_evacontent)
        {
            // The file content is JSON-escaped (quotes, backslashes, line breaks), so it stays
            // inside one JSON string value and reaches the platform unchanged.
            Post_Send_EVA_XX_File = "{ \"sessiontoken\": \"" + objLogIn.SessionToken + "\", \"devicetoken\": \"" + objLogIn.DeviceToken + "\",\"vencubeid\": \"" + p_vencubeid + "\",\"evacontent\": " + JsonConvert.ToString(p_evacontent) + "}";
            // Only the tokens and the vencube id are unescaped here, so only they, and not the
            // file content, can make the parse check fail and the method return an empty string.
            try
            {
                JObject objPost_Send_EVA_XX_File = JObject.Parse(Post_Send_EVA_XX_File);
            }
            catch (Exception e)
            {
                Logger.WriteToErrorLog(e.Message.ToString());
                Globals.GetErrorMessageBox(e, "WebReq", MethodBase.GetCurrentMethod().Name);
                Post_Send_EVA_XX_File = "";
            }
            return Post_Send_EVA_XX_File;
        }

        //get the current users identity by using the sessiontoken
        public string PostString_Get_Identity()
        {
            Post_Get_Identity = "{ \"sessiontoken\": \"" + objLogIn.SessionToken + "\", \"devicetoken\": \"" + objLogIn.DeviceToken + "\"}";
            try
            {
                JObject objPost_Get_Identity = JObject.Parse(Post_Get_Identity);
            }
            catch (Exception e)
            {
                Logger.WriteToErrorLog(e.Message.ToString());
                Globals.GetErrorMessageBox(e, "WebReq", MethodBase.GetCurrentMethod().Name);
                Post_Get_Identity = "";
            }
            return Post_Get_Identity;
        }

        //Get all available software versions for the current user      
        public string PostString_GetSoftwareVersions()
        {
            Post_GetSoftwareVersions = "{ \"sessiontoken\": \"" + objLogIn.SessionToken + "\", \"devicetoken\": \"" + objLogIn.DeviceToken + "\"}";
            try
            {
                JObject objPost_GetSoftwareVersions = JObject.Parse(Post_GetSoftwareVersions);
            }
            catch (Exception e)
            {
                Logger.WriteToErrorLog(e.Message.ToString());
                Globals.GetErrorMessageBox(e, "WebReq", MethodBase.GetCurrentMethod().Name);
                Post_GetSoftwareVersions = "";
            }
            return Post_GetSoftwareVersions;
        }

        // Request for getting all Job Groups with the respective Software ID
        public string PostString_GetJobGroups(string p_SoftWareID)
        {
            // The software id is sent as a quoted string here, whereas PostString_FirmwareUpdate
            // writes SoftwareVersions.id as an unquoted number.
            Post_GetJobGroup = "{ \"sessiontoken\": \"" + objLogIn.SessionToken + "\", \"devicetoken\": \"" + objLogIn.DeviceToken + "\",\"vencubesoftwareid\": \"" + p_SoftWareID + "\"}";
            try
            {
                JObject objJobGroup = JObject.Parse(Post_GetJobGroup);
            }
            catch (Exception e)
            {
                // This handling matches every other method in the class, so an empty return from
                // any of them means the body failed the parse check.
                Logger.WriteToErrorLog(e.Message.ToString());
                Globals.GetErrorMessageBox(e, "WebReq", MethodBase.GetCurrentMethod().Name);
                Post_GetJobGroup = "";
            }
            return Post_GetJobGroup;
        }
    }
}
