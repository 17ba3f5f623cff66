// A small working replacement of the helper library the program was written against: CSV reading.
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Voice2Phone.Library.Helpers
{
    public static class CSVHelper
    {
        /// <summary>Reads a comma-separated file into rows of fields; quoted fields may hold commas, doubled quotes and line breaks.</summary>
        public static string[][] ReadData(string path)
        {
            string text = File.ReadAllText(path, Encoding.UTF8);
            var rows = new List<string[]>();
            var row = new List<string>();
            var field = new StringBuilder();
            bool quoted = false;
            for (int i = 0; i < text.Length; i++)
            {
                char c = text[i];
                if (quoted)
                {
                    if (c != '"')
                        field.Append(c);
                    else if (i + 1 < text.Length && text[i + 1] == '"')
                        field.Append(text[++i]);
                    else
                        quoted = false;
                }
                else if (c == '"')
                    quoted = true;
                else if (c == ',')
                {
                    row.Add(field.ToString());
                    field.Length = 0;
                }
                else if (c == '\r' || c == '\n')
                {
                    if (c == '\r' && i + 1 < text.Length && text[i + 1] == '\n')
                        i++;
                    EndRow(rows, row, field);
                    row = new List<string>();
                }
                else
                    field.Append(c);
            }
            EndRow(rows, row, field);
            return rows.ToArray();
        }

        private static void EndRow(List<string[]> rows, List<string> row, StringBuilder field)
        {
            if (row.Count == 0 && field.Length == 0)
                return;
            row.Add(field.ToString());
            field.Length = 0;
            rows.Add(row.ToArray());
        }
    }
}
