/*
 * Wraps a JSON-over-HTTP service in one stateful client. Each public method builds a POST to one
 * endpoint from objURL and gets its body from objPostString. It sends the request through
 * DoWebRequest, parses the reply with Newtonsoft.Json, stores the result in public fields or
 * lists, and returns true on success. Login must run first: it creates the PostStrings builder and
 * hands it the session it receives, which later bodies are built from. DoWebRequest returns ""
 * after logging and showing any failure. Callers then either skip parsing or let JObject.Parse
 * throw into their own catch, which logs, shows an error box and returns false. Some calls depend
 * on earlier ones: job-group assignments look up cubes that GetAllAssignedVenCubes_2 loaded.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using System.Net;
using System.Text;
using System.IO;
using Newtonsoft.Json.Linq;

namespace VenToolWin
{
    /// <summary>
    /// One instance holds the session, the request builder and the latest result of every call.
    /// Callers read results from its public fields after a method has returned true, and each call
    /// overwrites the fields it fills.
    /// </summary>
    public class WebReq
    {
        /// <summary>
        /// Builds the JSON body for each endpoint. It has no initializer, and within this class
        /// only Login assigns it. Every other method reads it before its try block, so it needs
        /// Login to have run, or the field to be set from outside; otherwise the PostString call
        /// throws NullReferenceException to the caller.
        /// </summary>
        public PostStrings objPostString;
        public JobID_SoftwareUpdate objJobID;
        public JobGroup objJobGroup; 
        public JobGroup_VenCube_Assignment objJobGroup_VC_Ass;
        public List<JSON> lJSON = new List<JSON>();
        /// <summary>
        /// Refilled by GetAllAssignedVenCubes_2 and read by Get_JobGroup_VenCube_Assignment to
        /// match the cube of each job by its vencubeid.
        /// </summary>
        public List<VenCubes_2> List_VenCube_2 = new List<VenCubes_2>();
        /// <summary>
        /// Cleared and refilled by GetPendingEvaXXJobs. When two EVA numbers are given, it holds
        /// the first number's jobs followed by the second's.
        /// </summary>
        public List<PendingEvaXXJobs> List_PendingEvaXXJobs = new List<PendingEvaXXJobs>();
        /// <summary>
        /// Cleared and refilled from the "vencubesoftware" array by GetSoftWareVersions.
        /// </summary>
        public List<SoftwareVersions> List_SoftwareVersions = new List<SoftwareVersions>();
        /// <summary>
        /// FirmwareUpdate appends to this list and nothing in this class clears it, so it collects
        /// the serial-number/job-id pairs of every update call made on this instance.
        /// </summary>
        public List<JobID_SoftwareUpdate> List_JobID_SoftwareUpdate = new List<JobID_SoftwareUpdate>();
        /// <summary>
        /// Cleared and refilled by GetJobGroups with the groups returned for one software id.
        /// </summary>
        public List<JobGroup> List_JobGroups = new List<JobGroup>();
        /// <summary>
        /// Cleared and refilled by Get_JobGroup_VenCube_Assignment with the jobs of a single group
        /// id.
        /// </summary>
        public List<JobGroup_VenCube_Assignment> List_JobGroup_VenCube_Assignment = new List<JobGroup_VenCube_Assignment>();
        /// <summary>
        /// Cleared at the start of Get_PendingJobs, before its request is sent.
        /// </summary>
        public List<PendingJobs> List_PendingJobs = new List<PendingJobs>();
        /// <summary>
        /// Session state. Login replaces it with the token and expiry from the reply plus the
        /// device token that was passed in. Get_ValidUntil later overwrites only its ValidUntil.
        /// </summary>
        public LogIn objLogIn = new LogIn();
        /// <summary>
        /// Replaced as a whole by Get_Identity, and only when all four fields parsed.
        /// </summary>
        public Identity objIdentity = new Identity();
        /// <summary>
        /// After Get_PendingJobs, holds the last job added to List_PendingJobs.
        /// </summary>
        public PendingJobs objPendingJob = new PendingJobs();
        /// <summary>
        /// Each of the three LatestEVA objects is replaced by its own Get_LatestEVAxx_JobID method
        /// and holds the last entry of that reply's "jobs" array.
        /// </summary>
        public LatestEVA50 objLatestEVA50 = new LatestEVA50();
        public LatestEVA55 objLatestEVA55 = new LatestEVA55();
        public LatestEVA99 objLatestEVA99 = new LatestEVA99();
        /// <summary>
        /// Replaced by the JobStatus method with the status of the job it was asked about.
        /// </summary>
        public JobStatus objJobStatus = new JobStatus();
        /// <summary>
        /// Holds the job id and file id returned by the last successful Send_EVA_XX_File.
        /// </summary>
        public SendEva objSendEva = new SendEva();
        /// <summary>
        /// Each GetEva object carries two results and is changed in place, never replaced.
        /// CreateJobID_For_Read_EVA_XX writes the created job id (50 and 55 only), and
        /// Get_EVA_XX_File writes the downloaded file text.
        /// </summary>
        public GetEva_50 objGetEva_50 = new GetEva_50();
        public GetEva_55 objGetEva_55 = new GetEva_55();
        public GetEva_99 objGetEva_99 = new GetEva_99();
        public SoftwareVersions objGetSoftwareVersions = new SoftwareVersions();
        /// <summary>
        /// Supplies the endpoint address that every request method passes to WebRequest.Create.
        /// </summary>
        public URL objURL = new URL();

        /// <summary>
        /// Fetches the jobs of one job group and rebuilds List_JobGroup_VenCube_Assignment with one
        /// entry per item of the reply's "jobs" array, each tagged with the group id passed in. A
        /// failed request gives "", which makes JObject.Parse throw, so the catch logs, shows an
        /// error box and returns false.
        /// </summary>
        public bool Get_JobGroup_VenCube_Assignment(string p_group_id)
        {
            bool bRetVal = false;

            HttpWebRequest myReq = (HttpWebRequest)WebRequest.Create(objURL.URL_Get_JobGroup_VenCube_Assignment);
            myReq.Method = "POST";

            string PostData = "";
            PostData = objPostString.PostString_Get_JobGroup_VenCube_Assignment(p_group_id);

            string reply = DoWebRequest(ref myReq, PostData);

            try
            {
                JObject data = JObject.Parse(reply);
                JToken lst_jobs = data.SelectToken("jobs");                

                // The list is cleared only after the reply has parsed. An unparsable reply keeps
                // the previous list, while a reply without "jobs" clears it and then fails in the
                // loop, because SelectToken returns null there.
                List_JobGroup_VenCube_Assignment.Clear();
                foreach (JObject job in lst_jobs)
                {
                    JobGroup_VenCube_Assignment objJobGroupVCAssignment = new JobGroup_VenCube_Assignment
                    {
                        group_id = p_group_id,
                        job_id = job.SelectToken("jobid").ToString(),
                        vencube_serialnumber = job.SelectToken("vencubeid").ToString(),
                        startTstamp = job.SelectToken("starttstamp").ToString(),
                        statusId = job.SelectToken("jobstatusid").ToString(),
                        statusName = job.SelectToken("jobstatusname").ToString(),
                        config = job.SelectToken("config").ToString()
                    };

                    // Searches List_VenCube_2 for the cube whose vencube_id equals the item's
                    // vencubeid, and the first match wins. If GetAllAssignedVenCubes_2 has not
                    // filled that list, or nothing matches, vencube_id stays at its default.
                    foreach (VenCubes_2 vc in this.List_VenCube_2)
                    {
                        if (vc.vencube_id == job.SelectToken("vencubeid").ToString())
                        {
                            objJobGroupVCAssignment.vencube_id = vc.vencube_serial_number;
                            break;
                        }
                    }


                    // A missing field in any item throws before this Add, so the list keeps the
                    // items added so far and the method returns false.
                    List_JobGroup_VenCube_Assignment.Add(objJobGroupVCAssignment);
                }
                 
                bRetVal = true;
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString(), new StackTrace(true).GetFrame(0).GetFileLineNumber(), "Get_JobGroup_VenCube_Assignment", new StackTrace(true).GetFrame(0).GetFileName());
                Globals.GetErrorMessageBox(ex, GetType().Name, "GetAllAssignedVenCubes", "");
            }

            return bRetVal;
        }

        /// <summary>
        /// Asks the server for the session expiry and writes only objLogIn.ValidUntil, leaving the
        /// session token untouched. An empty reply skips parsing and returns false with no further
        /// box, since DoWebRequest has already shown the failure.
        /// </summary>
        public bool Get_ValidUntil()
        {
            bool bRetVal = false;

            HttpWebRequest myReq = (HttpWebRequest)WebRequest.Create(objURL.URL_Get_ValidUntil);
            myReq.Method = "POST";

            string PostData = "";
            PostData = objPostString.PostString_Get_ValidUntil();

            string reply = DoWebRequest(ref myReq, PostData);

            try
            {
                if (reply != "")
                {
                    JObject data = JObject.Parse(reply);

                    objLogIn.ValidUntil = data.SelectToken("validuntil").ToString();

                    bRetVal = true;
                }
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString(), new StackTrace(true).GetFrame(0).GetFileLineNumber(), "Get_ValidUntil", new StackTrace(true).GetFrame(0).GetFileName());
                Globals.GetErrorMessageBox(ex, GetType().Name, "Get_ValidUntil", "");
            }
            return bRetVal;
        }
         
        /// <summary>
        /// Reads the user id, e-mail, first name and last name from the root of the reply. If any
        /// of the four is missing, SelectToken returns null and ToString throws before the
        /// assignment, so objIdentity keeps its previous value and false is returned.
        /// </summary>
        public bool Get_Identity()
        {
            bool bRetVal = false;

            HttpWebRequest myReq = (HttpWebRequest)WebRequest.Create(objURL.URL_Get_Identity);
            myReq.Method = "POST";

            string PostData = "";
            PostData = objPostString.PostString_Get_Identity();

            string reply = DoWebRequest(ref myReq, PostData);

            try
            {
                if (reply != "")
                {
                    JObject data = JObject.Parse(reply);
                    objIdentity = new Identity
                    {
                        user_id = data.SelectToken("userid").ToString(),
                        user_EMail = data.SelectToken("email").ToString(),
                        user_FirstName = data.SelectToken("firstname").ToString(),
                        user_LastName = data.SelectToken("lastname").ToString()
                    };
                    bRetVal = true;
                }
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString(), new StackTrace(true).GetFrame(0).GetFileLineNumber(), "Get_Identity", new StackTrace(true).GetFrame(0).GetFileName());
                Globals.GetErrorMessageBox(ex, GetType().Name, "Get_Identity", "");
            }
            return bRetVal;
        }

        /// <summary>
        /// Uploads EVA content for one cube, and the reply's job id and file id replace objSendEva.
        /// There is no empty-reply check, so a failed request sends "" to JObject.Parse, ends in
        /// the catch and returns false with the old objSendEva kept.
        /// </summary>
        public bool Send_EVA_XX_File(string p_vencubeid, string p_evacontent)
        {
            bool bRetVal = false;

            HttpWebRequest myReq = (HttpWebRequest)WebRequest.Create(objURL.URL_Send_EVA_XX_File);
            myReq.Method = "POST";

            string PostData = "";
            PostData = objPostString.PostString_Send_EVA_XX_File(p_vencubeid, p_evacontent);

            string reply = DoWebRequest(ref myReq, PostData); 

            try
            { 
                    JObject data = JObject.Parse(reply);
                    objSendEva = new SendEva
                    {
                        jobID_SendEva = data.SelectToken("jobid").ToString(),
                        fileID_SendEva = data.SelectToken("fileid").ToString()
                    };
                    bRetVal = true;                 
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString(), new StackTrace(true).GetFrame(0).GetFileLineNumber(), "Send_EVA_XX_File", new StackTrace(true).GetFrame(0).GetFileName());
                Globals.GetErrorMessageBox(ex, GetType().Name, "Send_EVA_XX_File", "");
            }
            return bRetVal;
        }

        /// <summary>
        /// Downloads the file of the given job. The request body holds only the job id; p_evanum
        /// just chooses which GetEva object receives the text.
        /// </summary>
        public bool Get_EVA_XX_File(string p_jobid, string p_evanum)
        {
            bool bRetVal = false;

            HttpWebRequest myReq = (HttpWebRequest)WebRequest.Create(objURL.URL_Get_EVA_XX_File);
            myReq.Method = "POST";

            string PostData = "";
            PostData = objPostString.PostString_getEVA_XX(p_jobid);

            string reply = DoWebRequest(ref myReq, PostData);

            try
            {
                // Only "50", "55" and "99" are accepted, and any other value returns false without
                // touching a file. The reply is stored as trimmed raw text and not parsed. An
                // empty reply from a failed request is stored as "", so no earlier file stays in
                // its place, and returns false.
                if (p_evanum == "50")
                {
                    objGetEva_50.EVA_50_File = reply.Trim();
                    bRetVal = reply != "";
                }
                else if (p_evanum == "55")
                {
                    objGetEva_55.EVA_55_File = reply.Trim();
                    bRetVal = reply != "";
                }
                else if (p_evanum == "99")
                {
                    objGetEva_99.EVA_99_File = reply.Trim();
                    bRetVal = reply != "";
                }
                else
                {
                    bRetVal = false;
                }
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString(), new StackTrace(true).GetFrame(0).GetFileLineNumber(), "Get_EVA_XX_File", new StackTrace(true).GetFrame(0).GetFileName());
                Globals.GetErrorMessageBox(ex, GetType().Name, "Get_EVA55_File", "");
            }
            return bRetVal;
        }

        /// <summary>
        /// Requests the newest EVA 50 job of one cube. The 55 and 99 variants use the same
        /// endpoint, and the only change is the number passed to the body builder.
        /// </summary>
        public bool Get_LatestEVA50_JobID(string p_vencubeid)
        {
            bool bRetVal = false;

            HttpWebRequest myReq = (HttpWebRequest)WebRequest.Create(objURL.URL_Get_LatestEVA_XX_JobID);
            myReq.Method = "POST";

            string PostData = "";
            PostData = objPostString.PostString_Get_LatestEVA_XX_JobID(p_vencubeid, "50");

            string reply = DoWebRequest(ref myReq, PostData);

            try
            {
                if (reply != "")
                {

                    JObject data = JObject.Parse(reply);

                    JToken lst_jobs = data.SelectToken("jobs");

                  // Each item replaces objLatestEVA50, so the last item of "jobs" wins: items with
                  // ids 10 then 12 leave 12. An empty array keeps the previous value and still
                  // returns true. A missing "jobs" gives null, the foreach throws and the method
                  // returns false.
                  foreach (JToken job in lst_jobs)
                    {
                        objLatestEVA50 = new LatestEVA50
                        {

                            LatestEVA50_jobID = job.SelectToken("jobid").ToString(),
                            LatestEVA50_startTstamp = job.SelectToken("executionstart").ToString()
                        };
                    }
                    bRetVal = true;
                }
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString(), new StackTrace(true).GetFrame(0).GetFileLineNumber(), "Get_LatestEVA50_JobID", new StackTrace(true).GetFrame(0).GetFileName());
                Globals.GetErrorMessageBox(ex, GetType().Name, "LatestEVA50InfoForGivenVenCube", "");
            }


            return bRetVal;
        }

        /// <summary>
        /// Fills List_PendingJobs with the id and start time of each pending job of one cube. The
        /// list is cleared before the request, so any failure leaves it empty rather than stale.
        /// </summary>
        public bool Get_PendingJobs(string p_vencubeid)
        {
            List_PendingJobs.Clear();
            bool bRetVal = false;

            HttpWebRequest myReq = (HttpWebRequest)WebRequest.Create(objURL.URL_GetPendingJobs);
            myReq.Method = "POST";

            string PostData = "";
            PostData = objPostString.PostString_GetPendingJobs(p_vencubeid);

            string reply = DoWebRequest(ref myReq, PostData);

            try
            {
                if (reply != "")
                {
                    JObject data = JObject.Parse(reply);
                    
                    
                    JToken lst_jobs = data.SelectToken("jobs");

                    // data.Count counts the properties of the root object, not the jobs. A reply
                    // of "{}" skips the loop and returns true with an empty list. An object with
                    // other fields but no "jobs" enters the loop with null and throws.
                    if (data.Count > 0)
                    {
                        foreach (JToken job in lst_jobs)
                        {
                            objPendingJob = new PendingJobs
                            {
                                jobid = job.SelectToken("jobid").ToString(),
                                starttstamp = job.SelectToken("starttstamp").ToString(),
                            };

                            List_PendingJobs.Add(objPendingJob);
                        }                        
                    }                     
                    bRetVal = true;
                }
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString(), new StackTrace(true).GetFrame(0).GetFileLineNumber(), "Get_PendingJobs", new StackTrace(true).GetFrame(0).GetFileName());
                Globals.GetErrorMessageBox(ex, GetType().Name, "LatestEVA50InfoForGivenVenCube", "");
            }

            return bRetVal;
        }

        /// <summary>
        /// Same flow as Get_LatestEVA50_JobID with "55". objLatestEVA55 ends up holding the last
        /// item of "jobs", or keeps its old value when the array is empty.
        /// </summary>
        public bool Get_LatestEVA55_JobID(string p_vencubeid)
        {
            bool bRetVal = false;

            HttpWebRequest myReq = (HttpWebRequest)WebRequest.Create(objURL.URL_Get_LatestEVA_XX_JobID);
            myReq.Method = "POST";

            string PostData = "";
            PostData = objPostString.PostString_Get_LatestEVA_XX_JobID(p_vencubeid, "55");

            string reply = DoWebRequest(ref myReq, PostData);

            try
            {
                if (reply != "")
                {
                    JObject data = JObject.Parse(reply);

                    JToken lst_jobs = data.SelectToken("jobs");

                   foreach (JToken job in lst_jobs)
                    {
                        objLatestEVA55 = new LatestEVA55
                        {

                            LatestEVA55_jobID = job.SelectToken("jobid").ToString(),
                            LatestEVA55_startTstamp = job.SelectToken("executionstart").ToString()
                        };
                    }
                    bRetVal = true;
                }
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString(), new StackTrace(true).GetFrame(0).GetFileLineNumber(), "Get_LatestEVA55_JobID", new StackTrace(true).GetFrame(0).GetFileName());
                Globals.GetErrorMessageBox(ex, GetType().Name, "LatestEVA50InfoForGivenVenCube", "");
            }

            return bRetVal;
        }

        /// <summary>
        /// Same flow as Get_LatestEVA50_JobID with "99". objLatestEVA99 ends up holding the last
        /// item of "jobs", or keeps its old value when the array is empty.
        /// </summary>
        public bool Get_LatestEVA99_JobID(string p_vencubeid)
        {
            bool bRetVal = false;

            HttpWebRequest myReq = (HttpWebRequest)WebRequest.Create(objURL.URL_Get_LatestEVA_XX_JobID);
            myReq.Method = "POST";

            string PostData = "";
            PostData = objPostString.PostString_Get_LatestEVA_XX_JobID(p_vencubeid, "99");

            string reply = DoWebRequest(ref myReq, PostData);

            try
            {
                if (reply != "")
                {
                    JObject data = JObject.Parse(reply);

                    JToken lst_jobs = data.SelectToken("jobs");

                    foreach (JToken job in lst_jobs)
                    {
                        objLatestEVA99 = new LatestEVA99
                        {

                            LatestEVA99_jobID = job.SelectToken("jobid").ToString(),
                            LatestEVA99_startTstamp = job.SelectToken("executionstart").ToString()
                        };
                    }
                    bRetVal = true;
                }
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString(), new StackTrace(true).GetFrame(0).GetFileLineNumber(), "Get_LatestEVA99_JobID", new StackTrace(true).GetFrame(0).GetFileName());
                Globals.GetErrorMessageBox(ex, GetType().Name, "Get_LatestEVA99_JobID", "");
            }

            return bRetVal;
        }

        /// <summary>
        /// Reads one job's status id, status name and start time from the root of the reply, with
        /// no "jobs" array, and replaces objJobStatus. An empty or incomplete reply throws inside
        /// the try, so objJobStatus keeps its old value and the method returns false.
        /// </summary>
        public bool JobStatus(string p_jobid)
        {
            bool bRetVal = false;
                              
            HttpWebRequest myReq = (HttpWebRequest)WebRequest.Create(objURL.URL_Get_JobStatus);
            myReq.Method = "POST";

            string PostData = "";
            PostData = objPostString.PostString_GetJobStatus(p_jobid);   

            string reply = DoWebRequest(ref myReq, PostData);

            try
            {
                JObject data = JObject.Parse(reply);
                objJobStatus = new JobStatus
                {
                    statusID = data.SelectToken("jobstatusid").ToString(),
                    statusName = data.SelectToken("jobstatusname").ToString(),
                    startTstamp = data.SelectToken("starttstamp").ToString()
                };
                bRetVal = true;
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString(), new StackTrace(true).GetFrame(0).GetFileLineNumber(), "JobStatus", new StackTrace(true).GetFrame(0).GetFileName());
                Globals.GetErrorMessageBox(ex, GetType().Name, "JobStatus", "");
            }

            return bRetVal;
        }

        /// <summary>
        /// Asks the server to create a read job for one cube and EVA number, then stores the
        /// returned job id on objGetEva_50 or objGetEva_55. Only "50" and "55" store an id and
        /// return true; any other number returns false.
        /// </summary>
        public bool CreateJobID_For_Read_EVA_XX(string p_vencubeid, string p_evanum)
        {
            bool bRetVal = false;
                        
            HttpWebRequest myReq = (HttpWebRequest)WebRequest.Create(objURL.URL_CreateJobID_For_Read_EVA_XX);
            myReq.Method = "POST";

            string PostData = "";

            PostData = objPostString.PostString_CreateJobID_For_Read_EVA_XX(p_vencubeid, p_evanum);

            string reply = DoWebRequest(ref myReq, PostData);

            try
            {
                JObject data = JObject.Parse(reply);

                if (p_evanum == "50")
                {
                    objGetEva_50.jobid_CreateEVA_50 = data.SelectToken("jobid").ToString();
                    bRetVal = true;
                }
                else if (p_evanum == "55")
                {
                    objGetEva_55.jobid_CreateEVA_55 = data.SelectToken("jobid").ToString();
                    bRetVal = true;
                }
                else
                {
                    bRetVal = false;
                }
                
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString(), new StackTrace(true).GetFrame(0).GetFileLineNumber(), "CreateJobID_For_Read_EVA_XX", new StackTrace(true).GetFrame(0).GetFileName());
                Globals.GetErrorMessageBox(ex, GetType().Name, "CreateJobID_For_Read_EVA_XX", "");
            }

            return bRetVal;
        }
                 
        /// <summary>
        /// Opens a session. A new PostStrings builder is made from the current objLogIn before the
        /// request, so the login body is built with the session object that existed before. After a
        /// successful parse, objLogIn is replaced and handed to that same builder, which is how
        /// later requests carry the new session token.
        /// </summary>
        public bool Login(string p_username, string p_password, string p_devicetoken)
        {
            bool bRetVal = false;

            HttpWebRequest myReq = (HttpWebRequest)WebRequest.Create(objURL.URL_LogIn);
            myReq.Method = "POST";

            this.objPostString = new PostStrings(this.objLogIn);
                                             
            string PostData = "";
            PostData = this.objPostString.PostString_LogIn(p_username, p_password, p_devicetoken);

            string reply = DoWebRequest(ref myReq, PostData);

            // An empty reply, meaning any failure inside DoWebRequest, skips parsing and returns
            // false. The builder created above is kept either way, still holding the old session
            // object.
            if (reply != "")
            {
                try
                {
                    JObject data = JObject.Parse(reply);
                    objLogIn = new LogIn
                    {
                        SessionToken = data.SelectToken("sessiontoken").ToString(),
                        ValidUntil = data.SelectToken("validuntil").ToString(),
                        DeviceToken = p_devicetoken
                    };
                    // Without this step the builder would keep building bodies from the session
                    // object it was created with, not from the one just received.
                    this.objPostString.objLogIn = objLogIn;
                    bRetVal = true;
                }
                catch (Exception ex)
                {
                    Logger.WriteToErrorLog(ex.Message.ToString(), new StackTrace(true).GetFrame(0).GetFileLineNumber(), "Login", new StackTrace(true).GetFrame(0).GetFileName());
                    Globals.GetErrorMessageBox(ex, GetType().Name, "Login", "");
                }
            }
            return bRetVal;
        }

        /// <summary>
        /// Ends the session and returns the server's "success" flag rather than a plain true. A
        /// JSON boolean prints as True or False, which Convert.ToBoolean accepts. Other text, a
        /// missing field or an empty reply throws into the catch and gives false. objLogIn and the
        /// builder are left as they are.
        /// </summary>
        public bool LogOut()
        {
            bool bRetVal = false;

            HttpWebRequest myReq = (HttpWebRequest)WebRequest.Create(objURL.URL_LogOut);
            myReq.Method = "POST";


            string PostData = "";
            PostData = objPostString.PostString_LogOut();

            string reply = DoWebRequest(ref myReq, PostData);

            try
            {
                JObject data = JObject.Parse(reply);

                bRetVal = Convert.ToBoolean(data.SelectToken("success").ToString());

            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString(), new StackTrace(true).GetFrame(0).GetFileLineNumber(), "LogOut", new StackTrace(true).GetFrame(0).GetFileName());
                Globals.GetErrorMessageBox(ex, GetType().Name, "LogOut", "");
            }

            return bRetVal;
        }

        /// <summary>
        /// Requests a software update of one cube to the given version. The values from the dialog
        /// passed in decide whether a job group is created, plus the start time (sent as its
        /// ToString() text), the comment and the group id. Each entry of the reply's "jobs" becomes
        /// a serial-number/job-id pair in List_JobID_SoftwareUpdate.
        /// </summary>
        public bool FirmwareUpdate(string p_vencube, SoftwareVersions p_SoftwareVersion, frmSoftWareRetValues p_SoftWareRetValues)
        {
            bool bRetVal = false;
            HttpWebRequest myReq = (HttpWebRequest)WebRequest.Create(objURL.URL_FirmwareUpdate);
            myReq.Method = "POST";

            string PostData = "";
            PostData = objPostString.PostString_FirmwareUpdate(p_vencube, 
                p_SoftwareVersion,
                p_SoftWareRetValues.bCreateJobGroup,
                p_SoftWareRetValues.StartTST.ToString(),
                p_SoftWareRetValues.Comment,
                p_SoftWareRetValues.JobGroupID);

            string reply = DoWebRequest(ref myReq, PostData);

            try
            {
                JObject data = JObject.Parse(reply);

                // A root object with no properties skips all parsing and still returns true,
                // adding nothing to the list.
                if (data.Count > 0)
                {
                    
                    int jobgroupid = -1;
                    if (data.SelectToken("jobgroupid").HasValues)
                    {
                        jobgroupid = Convert.ToInt32(data.SelectToken("jobgroupid"));
                    }          

                    JToken lst_json = data.SelectToken("jobs");
                    
                    foreach (JContainer o in lst_json)
                    {
                        // Worked example: an item printing as "4711": 93 splits into "\"4711\""
                        // and " 93". Both are unquoted and trimmed, into the serial number and the
                        // job ID. A value containing ':' would be split further, and only the
                        // first two parts are used.
                        string[] arr = (o.ToString().Split(':'));

                        JobID_SoftwareUpdate objJobID = new JobID_SoftwareUpdate
                        {
                            VC_SerialNumber = arr[0].Replace("\"", "").Trim(),
                            JobID = arr[1].Replace("\"", "").Trim()
                        };


                        this.List_JobID_SoftwareUpdate.Add(objJobID);
                    }
                }
                bRetVal = true;
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString(), new StackTrace(true).GetFrame(0).GetFileLineNumber(), "FirmwareUpdate", new StackTrace(true).GetFrame(0).GetFileName());
                Globals.GetErrorMessageBox(ex, GetType().Name, "FirmwareUpdate", "");
            }
            return bRetVal;

        }

        /// <summary>
        /// Collects the pending read jobs of one cube for one or two EVA numbers into
        /// List_PendingEvaXXJobs, with a separate request for each number. Nothing in an item marks
        /// which number it came from.
        /// </summary>
        public bool GetPendingEvaXXJobs(string p_vencubeid, string p_evanum1, string p_evanum2 = "")
        {
            // Cleared before the request, so a failed reply leaves the list empty instead of
            // stale.
            this.List_PendingEvaXXJobs.Clear();
            bool bRetVal = false;

            HttpWebRequest myReq = (HttpWebRequest)WebRequest.Create(objURL.URL_GetPending_EVA_XX_Jobs);
            myReq.Method = "POST";

            string PostData = "";
            PostData = objPostString.PostString_GetPendingEvaXXJobs(p_vencubeid, p_evanum1);

            string reply = DoWebRequest(ref myReq, PostData);

            try
            {
                JObject data = JObject.Parse(reply);

                // This tests only that the root object has properties. A reply of "{}" adds
                // nothing but still counts as success.
                if(data.Count > 0)
                {
                    JToken lst_jobs = data.SelectToken("jobs");

                    foreach (JContainer job in lst_jobs)
                    {
                        PendingEvaXXJobs objPendingEvaXXJob = new PendingEvaXXJobs()
                        {
                            id = job["jobid"].ToString(),
                            startTstamp = job["starttstamp"].ToString()
                        };
                        
                        List_PendingEvaXXJobs.Add(objPendingEvaXXJob);
                    }

                  
                }


                // With a second EVA number, the second request below is made only after this one
                // succeeded, and it decides the result.
                bRetVal = true;
            }
            catch(Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString(), new StackTrace(true).GetFrame(0).GetFileLineNumber(), "GetPendingEvaXXJobs", new StackTrace(true).GetFrame(0).GetFileName());
                Globals.GetErrorMessageBox(ex, GetType().Name, "GetPendingEvaXXJobs", "");
            }


            // string.IsNullOrEmpty treats both the default "" and null as a request for one number
            // only.
            if (bRetVal && !string.IsNullOrEmpty(p_evanum2))
            {
                // Reset so the result depends on the second request alone. If that request fails,
                // the first request's jobs stay in the list but false is returned.
                bRetVal = false;
                myReq = (HttpWebRequest)WebRequest.Create(objURL.URL_GetPending_EVA_XX_Jobs);
                myReq.Method = "POST";


                PostData = "";
                PostData = objPostString.PostString_GetPendingEvaXXJobs(p_vencubeid, p_evanum2);

                reply = DoWebRequest(ref myReq, PostData);

                try
                {
                    JObject data = JObject.Parse(reply);

                    if (data.Count > 0)
                    {

                        JToken lst_jobs = data.SelectToken("jobs");

                        foreach (JContainer job in lst_jobs)
                        {
                            PendingEvaXXJobs objPendingEvaXXJob = new PendingEvaXXJobs()
                            {
                                id = job["jobid"].ToString(),
                                startTstamp = job["starttstamp"].ToString()
                            };

                            // Appended after the first reply's jobs, because the list is not
                            // cleared between the two requests.
                            List_PendingEvaXXJobs.Add(objPendingEvaXXJob);
                        }

                    }

                    bRetVal = true;
                }
                catch (Exception ex)
                {
                    Logger.WriteToErrorLog(ex.Message.ToString(), new StackTrace(true).GetFrame(0).GetFileLineNumber(), "GetPendingEvaXXJobs", new StackTrace(true).GetFrame(0).GetFileName());
                    Globals.GetErrorMessageBox(ex, GetType().Name, "GetPendingEvaXXJobs", "");
                }
            }


                return bRetVal;
        }
           
        /// <summary>
        /// Rebuilds List_VenCube_2 from the reply's "vencubes" array, copying eleven text fields
        /// per cube: the id, serial number, version, machine serial and device numbers, five site
        /// fields and the container name. The indexer returns null for a missing key and ToString
        /// then throws, which stops the loop with the cubes added so far and returns false.
        /// </summary>
        public bool GetAllAssignedVenCubes_2()
        {
            bool bRetVal = false;
             
            HttpWebRequest myReq = (HttpWebRequest)WebRequest.Create(this.objURL.URL_GetVenCubes);
            myReq.Method = "POST";

            string PostData = "";
            PostData = this.objPostString.PostString_GetAllAssignedVenCubes();
            
            string reply = this.DoWebRequest(ref myReq, PostData);

            try
            {
                JObject data = JObject.Parse(reply);
                              
                JToken lst_vc = data.SelectToken("vencubes");
                // Cleared only after parsing succeeded, so an unparsable reply keeps the cubes
                // from the last load. Get_JobGroup_VenCube_Assignment reads this list, so that
                // method needs this one to have run first.
                this.List_VenCube_2.Clear(); 

                foreach (JContainer j in lst_vc)
                {
                    VenCubes_2 vc = new VenCubes_2
                    {
                        vencube_id = j["vencubeid"].ToString(),
                        vencube_serial_number = j["vencubeserialnumber"].ToString(),
                        vencube_version = j["versionstring"].ToString(),
                        machine_serial_number = j["machineserialnumber"].ToString(),
                        machine_device_number = j["machinedevicenumber"].ToString(),
                        site_name = j["sitename"].ToString(),
                        site_address = j["address"].ToString(),
                        site_zip = j["zip"].ToString(),
                        site_city = j["city"].ToString(),
                        site_description = j["description"].ToString(),
                        container_name = j["containername"].ToString()
                    };

                    this.List_VenCube_2.Add(vc);
                }

                bRetVal = true;
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString(), new StackTrace(true).GetFrame(0).GetFileLineNumber(), "GetAllAssignedVenCubes_2", new StackTrace(true).GetFrame(0).GetFileName());
                Globals.GetErrorMessageBox(ex, this.GetType().Name, "GetAllAssignedVenCubes_2", "");
            }
              
            return bRetVal;
          
        }
        
        /// <summary>
        /// Rebuilds List_SoftwareVersions with the id, identifier, file date, comment and cube type
        /// name of each entry. An unparsable reply keeps the previous list. A missing field partway
        /// through leaves only the entries before it and returns false.
        /// </summary>
        public bool GetSoftWareVersions()
        {
            bool bRetVal = false;

            HttpWebRequest myReq = (HttpWebRequest)WebRequest.Create(objURL.URL_GetSoftwareVersions);
            myReq.Method = "POST";

            string PostData = "";
            PostData = objPostString.PostString_GetSoftwareVersions();

            string reply = DoWebRequest(ref myReq, PostData);

            try
            {
                JObject data = JObject.Parse(reply);

                JToken lst_vc = data.SelectToken("vencubesoftware");

                List_SoftwareVersions.Clear();
                foreach (JContainer swv in lst_vc)
                {
                    SoftwareVersions objSoftwareVersion = new SoftwareVersions
                    {
                        id = swv["vencubesoftwareid"].ToString(),
                        identifier = swv["identifier"].ToString(),
                        file_date = swv["filedate"].ToString(),
                        comment = swv["comment"].ToString(),
                        vencube_type = swv["vencubetypename"].ToString(),
                    };

                    List_SoftwareVersions.Add(objSoftwareVersion);
                }

                bRetVal = true;
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString(), new StackTrace(true).GetFrame(0).GetFileLineNumber(), "GetSoftWareVersions", new StackTrace(true).GetFrame(0).GetFileName());
                Globals.GetErrorMessageBox(ex, GetType().Name, "GetSoftWareVersions", "");
            }

            return bRetVal;
        }

        /// <summary>
        /// Rebuilds List_JobGroups with the id, comment and timestamp of every group returned for
        /// the given software id. It follows the same clear-after-parse rule as the other list
        /// loaders.
        /// </summary>
        public bool GetJobGroups(string p_SoftWareID)
        {
            bool bRetVal = false;
                             
            HttpWebRequest myReq = (HttpWebRequest)WebRequest.Create(objURL.URL_GetJobGroups);
            myReq.Method = "POST";

            string PostData = "";
            PostData = objPostString.PostString_GetJobGroups(p_SoftWareID); 

            string reply = DoWebRequest(ref myReq, PostData);

            try
            {
                JObject data = JObject.Parse(reply);

                JToken lst_jobgroups = data.SelectToken("jobgroups");

                List_JobGroups.Clear();
                foreach (JContainer jobgroup in lst_jobgroups)
                {
                    JobGroup objJobGroup = new JobGroup
                    {
                        id = jobgroup["jobgroupid"].ToString(),
                        comment = jobgroup["comment"].ToString(),
                        tstamp = jobgroup["tstamp"].ToString()
                    };

                    List_JobGroups.Add(objJobGroup);
                }

                bRetVal = true;
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString(), new StackTrace(true).GetFrame(0).GetFileLineNumber(), "GetJobGroups", new StackTrace(true).GetFrame(0).GetFileName());
                Globals.GetErrorMessageBox(ex, GetType().Name, "GetJobGroups", "");
            }

            return bRetVal;
        }
           
        /// <summary>
        /// Sends strPostData as a JSON body on a request whose URL and method the caller has set,
        /// and returns the whole response body as text. Failures are caught here, logged and shown
        /// to the user, and "" is returned. Callers either test for "" or pass it to JObject.Parse,
        /// which throws on it.
        /// </summary>
        private string DoWebRequest(ref HttpWebRequest request, string strPostData)
        {
            string strResponse = "";
             
            try
            {
                // ContentLength must be the byte count, not the character count. A body holding a
                // single "ü" is 1 character but 2 UTF-8 bytes, so the length comes from this
                // array.
                byte[] byteArray = Encoding.UTF8.GetBytes(strPostData);                
                
                // Set the ContentType property of the WebRequest.
                request.ContentType = "application/json";

                // Set the ContentLength property of the WebRequest.
                request.ContentLength = byteArray.Length;

                // The whole body is written and the stream closed before GetResponse is called,
                // and GetResponse is where the reply is awaited.
                Stream dataStream = null;

                // Get the request stream.
                dataStream = request.GetRequestStream();

                // Write the data to the request stream.
                dataStream.Write(byteArray, 0, byteArray.Length);

                // Close the Stream object.
                dataStream.Close();

                HttpWebResponse myHttpWebResponse = null;

                // Get the response.
                myHttpWebResponse = (HttpWebResponse)request.GetResponse();

                // Get the stream containing content returned by the server.
                Stream dataStreamResponse = myHttpWebResponse.GetResponseStream();

                // The body is decoded as UTF-8 whatever charset the response headers declare.
                StreamReader sReader = new StreamReader(dataStreamResponse, Encoding.UTF8);
                

                // Read the content.
                strResponse = sReader.ReadToEnd();

                // Closing the response hands its connection back, so later calls don't wait for one.
                myHttpWebResponse.Close();

            }
            catch (WebException eException)
            {
                // HTTP error statuses arrive here with the server's text in eException.Response.
                // Connection failures and timeouts have no response, so errString stays "" and the
                // generic error box is shown.
                string errString = "";

                using (WebResponse response = eException.Response)
                {
                    if (response != null)
                    {
                        var httpResponse = (HttpWebResponse)response;
                        Console.WriteLine("Error code: {0}", httpResponse.StatusCode);
                        using (Stream data = response.GetResponseStream())
                        {
                            errString = new StreamReader(data).ReadToEnd();
                        }
                    }
                }
                Logger.WriteToErrorLog(errString, new StackTrace(true).GetFrame(0).GetFileLineNumber(), "DoWebRequest", new StackTrace(true).GetFrame(0).GetFileName());


                // Both sides are compared in upper case, so the two known server messages match in
                // any case: "no EVA '50' jobs found" and "NO EVA '50' JOBS FOUND" both take the
                // second branch. Each known message gets a short German message box instead of the
                // generic error box.
                if (errString.ToUpper() == "PASSWORD CHECK FAILED.")
                {
                    MessageBox.Show("Überprüfung der Anmeldedaten fehlgeschlagen.");
                }
                else if (errString.ToUpper() == "no eva '50' jobs found".ToUpper())
                {
                    MessageBox.Show("Es sind keine EVA 50 Daten auf der VenSoft vorhanden.");
                }
                else
                {
                    Globals.GetErrorMessageBox(eException, GetType().Name, "DoWebRequest", errString);
                }

            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString(), new StackTrace(true).GetFrame(0).GetFileLineNumber(), "DoWebRequest", new StackTrace(true).GetFrame(0).GetFileName());
                Globals.GetErrorMessageBox(ex, GetType().Name, "GetAllAssignedVenCubes", "");
            }

            return strResponse;
        }
    }
}
