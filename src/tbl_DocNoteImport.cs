/*
 * Holds one row of the DocNoteImport table: ct_ constants give each column's .NET type name, and
 * each cl_ property stores its value as an unchecked string.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace SeldaRix
{
	public class tbl_DocNoteImport
	{
		public const string TableName = "DocNoteImport";
		/// <summary>
		/// ID is declared Decimal here but Int32 in tbl_DocNotes, so code that moves an ID between
		/// the two must parse it with a type that fits both.
		/// </summary>
		public const string ct_ID = "System.Decimal";
		public const string ct_awbno = "System.String";
		public const string ct_NoteDetail = "System.String";
		public const string ct_NotesSubject = "System.String";
		public const string ct_CreatedBy = "System.String";
		public const string ct_NoteGrp = "System.String";
		//fields
		private string fieldcl_ID;
		private string fieldcl_awbno;
		private string fieldcl_NoteDetail;
		private string fieldcl_NotesSubject;
		private string fieldcl_CreatedBy;
		private string fieldcl_NoteGrp;
		//properties
		public string cl_ID
		{
			get { return fieldcl_ID; }
			set { fieldcl_ID = value; }
		}

		public string cl_awbno
		{
			get { return fieldcl_awbno; }
			set { fieldcl_awbno = value; }
		}

		public string cl_NoteDetail
		{
			get { return fieldcl_NoteDetail; }
			set { fieldcl_NoteDetail = value; }
		}

		public string cl_NotesSubject
		{
			get { return fieldcl_NotesSubject; }
			set { fieldcl_NotesSubject = value; }
		}

		public string cl_CreatedBy
		{
			get { return fieldcl_CreatedBy; }
			set { fieldcl_CreatedBy = value; }
		}

		public string cl_NoteGrp
		{
			get { return fieldcl_NoteGrp; }
			set { fieldcl_NoteGrp = value; }
		}
	}

}
