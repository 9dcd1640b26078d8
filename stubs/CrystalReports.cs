// Stand-in for the Crystal Reports runtime (a Windows-only report renderer with no package).
// It gives only the types and members ReportServices and TestPrintRepsponse call. It does not
// read .rpt files: ExportToStream returns a plain one-page PDF that lists what the report would
// print from: the report file, the record selection formula, the formula fields and the
// parameter values the caller set.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using CrystalDecisions.Shared;

namespace CrystalDecisions.Shared
{
    public enum ExportFormatType { CrystalReport, PortableDocFormat }

    public class ConnectionInfo
    {
        public string ServerName { get; set; }
        public string DatabaseName { get; set; }
        public string UserID { get; set; }
        public string Password { get; set; }
    }

    public class TableLogOnInfo
    {
        public ConnectionInfo ConnectionInfo { get; set; }
    }
}

namespace CrystalDecisions.CrystalReports.Engine
{
    public class FormulaFieldDefinition
    {
        public string Text { get; set; }
    }

    public class FormulaFieldDefinitions
    {
        internal readonly SortedDictionary<string, FormulaFieldDefinition> Fields = new SortedDictionary<string, FormulaFieldDefinition>();

        public FormulaFieldDefinition this[string name]
        {
            get
            {
                if (!Fields.ContainsKey(name))
                    Fields[name] = new FormulaFieldDefinition();
                return Fields[name];
            }
        }
    }

    public class DataDefinition
    {
        public string RecordSelectionFormula { get; set; }
        public FormulaFieldDefinitions FormulaFields { get; } = new FormulaFieldDefinitions();
    }

    public class Table
    {
        public TableLogOnInfo LogOnInfo { get; private set; } = new TableLogOnInfo();

        public void ApplyLogOnInfo(TableLogOnInfo logOnInfo)
        {
            LogOnInfo = logOnInfo;
        }
    }

    public class Tables : List<Table> { }

    public class Database
    {
        /// <summary>
        /// Always empty here, because no report file is read, so loops that apply log-on info to
        /// each table do nothing; the real runtime lists the tables of the loaded report.
        /// </summary>
        public Tables Tables { get; } = new Tables();
    }

    public class ReportDocument
    {
        readonly List<string> parameters = new List<string>();

        public string FileName { get; private set; }
        public DataDefinition DataDefinition { get; } = new DataDefinition();
        public Database Database { get; } = new Database();

        public void Load(string path)
        {
            FileName = path;
        }

        /// <summary>
        /// Close and Dispose do nothing here, where the real ones release the loaded report.
        /// </summary>
        public void Close()
        {
        }

        public void Dispose()
        {
        }

        public void SetParameterValue(string name, object value)
        {
            parameters.Add(name + " = " + value);
        }

        public void SetParameterValue(string name, object value, string subreport)
        {
            parameters.Add(subreport + ": " + name + " = " + value);
        }

        public Stream ExportToStream(ExportFormatType formatType)
        {
            List<string> lines = new List<string> { "Report: " + Path.GetFileName((FileName ?? "").Replace('\\', '/')),
                "Selection: " + DataDefinition.RecordSelectionFormula };
            lines.AddRange(DataDefinition.FormulaFields.Fields.Select(f => "Formula " + f.Key + " = " + f.Value.Text));
            lines.AddRange(parameters.Select(p => "Parameter " + p));
            string text = string.Join("\n", lines);
            return new MemoryStream(Encoding.UTF8.GetBytes(formatType == ExportFormatType.PortableDocFormat ? Pdf(lines) : text));
        }

        // A one-page PDF with each line in Helvetica; offsets of the objects go into the xref table.
        static string Pdf(List<string> lines)
        {
            StringBuilder content = new StringBuilder("BT /F1 10 Tf 40 800 Td 14 TL\n");
            foreach (string line in lines)
                content.Append("(" + line.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)") + ") '\n");
            content.Append("ET");
            string[] objects = {
                "<< /Type /Catalog /Pages 2 0 R >>",
                "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
                "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 5 0 R >> >> /Contents 4 0 R >>",
                "<< /Length " + Encoding.UTF8.GetByteCount(content.ToString()) + " >>\nstream\n" + content + "\nendstream",
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica >>" };
            StringBuilder pdf = new StringBuilder("%PDF-1.4\n");
            List<int> offsets = new List<int>();
            for (int i = 0; i < objects.Length; i++)
            {
                offsets.Add(Encoding.UTF8.GetByteCount(pdf.ToString()));
                pdf.Append((i + 1) + " 0 obj\n" + objects[i] + "\nendobj\n");
            }
            int xref = Encoding.UTF8.GetByteCount(pdf.ToString());
            pdf.Append("xref\n0 " + (objects.Length + 1) + "\n0000000000 65535 f \n");
            foreach (int offset in offsets)
                pdf.Append(offset.ToString("D10") + " 00000 n \n");
            pdf.Append("trailer\n<< /Size " + (objects.Length + 1) + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
            return pdf.ToString();
        }
    }
}
