/*
 * Holds one row of the DocNotes table in memory. The ct_ constants name each column's .NET type,
 * while every value sits in a private string field behind a cl_ property that stores and returns
 * it unchanged. Converting to the declared types, such as Int32 for ID and NoteID or DateTime for
 * NoteDate, is left to the code that fills or reads the instance.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace SeldaRix
{
    public class tbl_DocNotes
    {
		public const string TableName = "DocNotes";
		/// <summary>
		/// ID and NoteID are the only Int32 columns. Text such as "7" parses to 7, while "7.0" or
		/// an empty string fails Int32 parsing.
		/// </summary>
		public const string ct_ID = "System.Int32";
		public const string ct_NoteID = "System.Int32";
		public const string ct_NoteComp = "System.String";
		public const string ct_NoteType = "System.String";
		public const string ct_NoteCode = "System.String";
		public const string ct_NoteDate = "System.DateTime";
		public const string ct_NoteDetail = "System.String";
		/// <summary>
		/// ActiveNote is declared String, not Boolean, so its values are compared as text and
		/// differences in case or spacing count.
		/// </summary>
		public const string ct_ActiveNote = "System.String";
		public const string ct_CreatedBy = "System.String";
		public const string ct_NotesSubject = "System.String";
		public const string ct_AlertUser = "System.String";
		public const string ct_NoteF = "System.String";
		public const string ct_NoteGrp = "System.String";
		//fields
		private string fieldcl_ID;
        private string fieldcl_NoteID;
        private string fieldcl_NoteComp;
        private string fieldcl_NoteType;
        private string fieldcl_NoteCode;
        private string fieldcl_NoteDate;
        private string fieldcl_NoteDetail;
        private string fieldcl_ActiveNote;
        private string fieldcl_CreatedBy;
        private string fieldcl_NotesSubject;
        private string fieldcl_AlertUser;
        private string fieldcl_NoteF;
        private string fieldcl_NoteGrp;
        //properties
        public string cl_ID
        {
            get { return fieldcl_ID; }
            set { fieldcl_ID = value; }
        }

        public string cl_NoteID
        {
            get { return fieldcl_NoteID; }
            set { fieldcl_NoteID = value; }
        }

        public string cl_NoteComp
        {
            get { return fieldcl_NoteComp; }
            set { fieldcl_NoteComp = value; }
        }

        public string cl_NoteType
        {
            get { return fieldcl_NoteType; }
            set { fieldcl_NoteType = value; }
        }

        public string cl_NoteCode
        {
            get { return fieldcl_NoteCode; }
            set { fieldcl_NoteCode = value; }
        }

        public string cl_NoteDate
        {
            get { return fieldcl_NoteDate; }
            set { fieldcl_NoteDate = value; }
        }

        public string cl_NoteDetail
        {
            get { return fieldcl_NoteDetail; }
            set { fieldcl_NoteDetail = value; }
        }
        public string cl_ActiveNote
        {
            get { return fieldcl_ActiveNote; }
            set { fieldcl_ActiveNote = value; }
        }
        public string cl_CreatedBy
        {
            get { return fieldcl_CreatedBy; }
            set { fieldcl_CreatedBy = value; }
        }
        public string cl_NotesSubject
        {
            get { return fieldcl_NotesSubject; }
            set { fieldcl_NotesSubject = value; }
        }
        public string cl_AlertUser
        {
            get { return fieldcl_AlertUser; }
            set { fieldcl_AlertUser = value; }
        }
        public string cl_NoteF
        {
            get { return fieldcl_NoteF; }
            set { fieldcl_NoteF = value; }
        }
        /// <summary>
        /// NoteGrp, NotesSubject, NoteDetail and CreatedBy share names with columns in
        /// tbl_DocNoteImport, and both classes keep them as strings, so they can be copied across
        /// as text without conversion.
        /// </summary>
        public string cl_NoteGrp
        {
            get { return fieldcl_NoteGrp; }
            set { fieldcl_NoteGrp = value; }
        }
    }
}
