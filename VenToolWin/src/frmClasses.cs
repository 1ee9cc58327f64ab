/*
 * Declares plain data classes with public string properties, three delegate types, and a holder
 * that pairs an optional start time with a job-group flag, an ID and a comment.
 */
using System;
using System.Windows.Forms;

namespace VenToolWin
{
    public class ClassVenCube
    {
        public string id { get; set; }
        public string serial_number { get; set; }
        public string GUID { get; set; }
        public string Version { get; set; }
    }

    public class ClassLogIn
    {
        public string username { get; set; }
        public string password { get; set; }
        public string devicetoken { get; set; }
    }

    //-------------------------------------------------------------------
    // DECLARATIONS    
    //-------------------------------------------------------------------    
    public delegate System.Data.DataTable WriteChanges();
    /// <summary>
    /// Same DataTable-returning shape as WriteChanges, but takes a ClassVenCube argument.
    /// </summary>
    public delegate System.Data.DataTable WriteChangesOnline(ClassVenCube p_vc);
    public delegate void del_setLabelMassUpdate();

    public class frmSoftWareRetValues
    {
        /// <summary>
        /// Stays null until a caller sets a start time.
        /// </summary>
        public DateTime? StartTST { get; set; } = null;
        public bool bCreateJobGroup { get; set; }
        public string JobGroupID { get; set; } 
        public string Comment { get; set; } 
    }
}
