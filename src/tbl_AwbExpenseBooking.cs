/*
 * Holds one AwbExpenseBooking record in memory, carrying its ID, note fields, creator and update
 * columns, and a billed amount. Fifteen ct_ constants name column types as text, while sixteen
 * string fields, each starting as null, back sixteen pass-through properties. No value is
 * converted or checked here, and no data access takes place.
 */
using System;
using System.Security.Cryptography.X509Certificates;
using System.Data.SqlClient;

namespace  SeldaRix
{
    /// <summary>
    /// The class has only the default constructor, so every property reads null until a caller sets
    /// it.
    /// </summary>
    public class tbl_AwbExpenseBooking
    {

        // Constants
        public const string TableName = "AwbExpenseBooking";
        /// <summary>
        /// ID, NoteID and Updated are named as System.Int32, and NoteDate and CrDt as
        /// System.DateTime. Their backing fields are still strings, so callers convert numbers and
        /// dates themselves.
        /// </summary>
        public const string ct_ID= "System.Int32";
        public const string ct_NoteID= "System.Int32";
        public const string ct_NoteComp= "System.String";
        public const string ct_NoteType= "System.String";
        public const string ct_NoteCode= "System.String";
        public const string ct_NoteDate= "System.DateTime";
        public const string ct_NoteDetail= "System.String";
        public const string ct_ActiveNote= "System.String";
        public const string ct_CreatedBy= "System.String";
        public const string ct_Updated= "System.Int32";
        public const string ct_CrDt= "System.DateTime";
        public const string ct_NotesSubject= "System.String";
        public const string ct_AlertUser= "System.String";
        public const string ct_NoteF= "System.String";
        public const string ct_NoteGrp= "System.String";


        // Data Members
        string _ID= null;
        string _NoteID= null;
        string _NoteComp= null;
        string _NoteType= null;
        string _NoteCode= null;
        string _NoteDate= null;
        string _NoteDetail= null;
        string _ActiveNote= null;
        string _CreatedBy= null;
        string _Updated= null;
        string _CrDt= null;
        string _NotesSubject= null;
        string _AlertUser= null;
        string _NoteF= null;
        string _NoteGrp= null;
        /// <summary>
        /// _BilledAmt has no ct_ constant among the fifteen, so code that looks up type names
        /// through the constants finds nothing for it.
        /// </summary>
        string _BilledAmt= null;




        // Properties
        public string cl_ID {
            // Each getter returns its field and each setter stores the value unchanged, with no
            // validation.
            get { return _ID; } 
            set { _ID = value; } 
        }
        public string cl_NoteID {
            get { return _NoteID; } 
            set { _NoteID = value; } 
        }
        public string cl_NoteComp {
            get { return _NoteComp; } 
            set { _NoteComp = value; } 
        }
        public string cl_NoteType {
            get { return _NoteType; } 
            set { _NoteType = value; } 
        }
        public string cl_NoteCode {
            get { return _NoteCode; } 
            set { _NoteCode = value; } 
        }
        public string cl_NoteDate {
            get { return _NoteDate; } 
            set { _NoteDate = value; } 
        }
        public string cl_NoteDetail {
            get { return _NoteDetail; } 
            set { _NoteDetail = value; } 
        }
        public string cl_ActiveNote {
            get { return _ActiveNote; } 
            set { _ActiveNote = value; } 
        }
        public string cl_CreatedBy {
            get { return _CreatedBy; } 
            set { _CreatedBy = value; } 
        }
        /// <summary>
        /// cl_Updated holds the Int32 column as text, so "10" sorts before "9" when compared as
        /// strings.
        /// </summary>
        public string cl_Updated {
            get { return _Updated; } 
            set { _Updated = value; } 
        }
        public string cl_CrDt {
            get { return _CrDt; } 
            set { _CrDt = value; } 
        }
        public string cl_NotesSubject {
            get { return _NotesSubject; } 
            set { _NotesSubject = value; } 
        }
        public string cl_AlertUser {
            get { return _AlertUser; } 
            set { _AlertUser = value; } 
        }
        public string cl_NoteF {
            get { return _NoteF; } 
            set { _NoteF = value; } 
        }
        public string cl_NoteGrp {
            get { return _NoteGrp; } 
            set { _NoteGrp = value; } 
        }
        /// <summary>
        /// BilledAmt is the only property without the cl_ prefix, so any code that finds properties
        /// by that prefix will not pick it up.
        /// </summary>
        public string BilledAmt {
            get { return _BilledAmt; } 
            set { _BilledAmt = value; } 
        }




    }
}
