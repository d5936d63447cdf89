// Stands in for the Google Sheets API client (Google.Apis.Sheets.v4), over local xlsx files:
// spreadsheet <id> is <id>.xlsx in %SHEETS_STANDIN_DIR% (else "sheets" beside the program), a worksheet per tab.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Reflection;
using System.Text.RegularExpressions;
using ClosedXML.Excel;
using ExcelNumberFormat;
using Google.Apis.Requests;
using Google.Apis.Services;
using Google.Apis.Sheets.v4.Data;

namespace Google.Apis.Sheets.v4
{
    public class SheetsService
    {
        /// <summary>
        /// The initializer is ignored, so no credentials, API key or application name reach any
        /// request. Every call reads or writes a local workbook instead of calling the Sheets API.
        /// </summary>
        public SheetsService(BaseClientService.Initializer initializer) { Spreadsheets = new SpreadsheetsResource(); }

        public SpreadsheetsResource Spreadsheets { get; }

        public class Scope
        {
            public const string Spreadsheets = "https://www.googleapis.com/auth/spreadsheets";
        }
    }

    public class SpreadsheetsResource
    {
        public ValuesResource Values { get; } = new ValuesResource();

        public class ValuesResource
        {
            public GetRequest Get(string spreadsheetId, string range) => new GetRequest { id = spreadsheetId, range = range };

            public UpdateRequest Update(ValueRange body, string spreadsheetId, string range) => new UpdateRequest { body = body, id = spreadsheetId, range = range };

            public class GetRequest
            {
                internal string id, range;

                // Rows from the range's first row to the last one holding data, each cut after its last
                // non-empty cell, cells as displayed text; Values stays null when nothing is there.
                public ValueRange Execute()
                {
                    using (var wb = Open(id))
                    {
                        var ws = Sheet(wb, range, out int r1, out int c1, out int r2, out int c2);
                        r2 = Math.Min(r2, ws.LastRowUsed()?.RowNumber() ?? 0);
                        c2 = Math.Min(c2, ws.LastColumnUsed()?.ColumnNumber() ?? 0);
                        var rows = new List<IList<object>>();
                        for (int r = r1; r <= r2; r++)
                        {
                            var row = new List<object>();
                            for (int c = c1; c <= c2; c++) row.Add(Shown(ws.Cell(r, c)));
                            while (row.Count > 0 && (string)row[row.Count - 1] == "") row.RemoveAt(row.Count - 1);
                            rows.Add(row);
                        }
                        while (rows.Count > 0 && rows[rows.Count - 1].Count == 0) rows.RemoveAt(rows.Count - 1);
                        return new ValueRange { Values = rows.Count > 0 ? rows : null };
                    }
                }
            }

            public class UpdateRequest
            {
                internal ValueRange body;
                internal string id, range;

                public enum ValueInputOptionEnum { INPUTVALUEOPTIONUNSPECIFIED, RAW, USERENTERED }

                public ValueInputOptionEnum? ValueInputOption { get; set; }

                // Writes from the range's top-left cell (null leaves a cell as it is) and saves the file.
                public UpdateValuesResponse Execute()
                {
                    if (ValueInputOption != ValueInputOptionEnum.RAW && ValueInputOption != ValueInputOptionEnum.USERENTERED)
                        throw Error(HttpStatusCode.BadRequest, "'valueInputOption' is required but not specified");
                    using (var wb = Open(id))
                    {
                        // The range's end is discarded here, so values that run past it are still
                        // written. The Sheets API rejects a write that does not fit the requested
                        // range with a 400.
                        var ws = Sheet(wb, range, out int r1, out int c1, out _, out _);
                        for (int i = 0; i < body.Values.Count; i++)
                            for (int j = 0; j < body.Values[i].Count; j++)
                            {
                                var v = body.Values[i][j];
                                var cell = ws.Cell(r1 + i, c1 + j);
                                // Under USER_ENTERED only numeric text is parsed here. The API
                                // also turns text starting with "=" into formulas and parses
                                // dates, percentages and booleans, which this code stores as plain
                                // text.
                                var s = Convert.ToString(v, CultureInfo.InvariantCulture);
                                // USER_ENTERED turns numeric text into numbers; RAW keeps text as text.
                                if ((!(v is string) || ValueInputOption == ValueInputOptionEnum.USERENTERED)
                                    && double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out double d))
                                    cell.SetValue(d);
                                else if (v != null)
                                    cell.SetValue(s).DataType = XLDataType.Text;
                            }
                        wb.Save();
                    }
                    // The response comes back empty. The API fills in the spreadsheet id, the
                    // updated range and the updated row, column and cell counts.
                    return new UpdateValuesResponse();
                }
            }

            static XLWorkbook Open(string id)
            {
                var dir = Environment.GetEnvironmentVariable("SHEETS_STANDIN_DIR");
                if (string.IsNullOrEmpty(dir)) dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sheets");
                var path = Path.Combine(dir, id + ".xlsx");
                if (!File.Exists(path)) throw Error(HttpStatusCode.NotFound, "Requested entity was not found.");
                return new XLWorkbook(path);
            }

            // "Tab!A2:Y", "Tab!G5", "Tab!A:A", "Tab" or "A2:Y" (first tab); open ends run to the sheet's edge.
            static IXLWorksheet Sheet(XLWorkbook wb, string range, out int r1, out int c1, out int r2, out int c2)
            {
                int bang = range.LastIndexOf('!');
                string tab = bang < 0 ? range : range.Substring(0, bang), a1 = bang < 0 ? "" : range.Substring(bang + 1);
                if (tab.Length > 1 && tab[0] == '\'' && tab[tab.Length - 1] == '\'') tab = tab.Substring(1, tab.Length - 2).Replace("''", "'");
                if (bang < 0 && !wb.Worksheets.Contains(tab)) { a1 = range; tab = wb.Worksheet(1).Name; }
                var m = Regex.Match(a1, @"^([A-Za-z]*)(\d*)(?::([A-Za-z]*)(\d*))?$");
                if (!wb.Worksheets.Contains(tab) || !m.Success || (bang >= 0 && a1 == ""))
                    throw Error(HttpStatusCode.BadRequest, "Unable to parse range: " + range);
                c1 = m.Groups[1].Length > 0 ? XLHelper.GetColumnNumberFromLetter(m.Groups[1].Value) : 1;
                r1 = m.Groups[2].Length > 0 ? int.Parse(m.Groups[2].Value) : 1;
                bool colon = m.Groups[3].Success;
                c2 = colon ? (m.Groups[3].Length > 0 ? XLHelper.GetColumnNumberFromLetter(m.Groups[3].Value) : int.MaxValue) : (m.Groups[1].Length > 0 ? c1 : int.MaxValue);
                r2 = colon ? (m.Groups[4].Length > 0 ? int.Parse(m.Groups[4].Value) : int.MaxValue) : (m.Groups[2].Length > 0 ? r1 : int.MaxValue);
                return wb.Worksheet(tab);
            }

            // ClosedXML's built-in number formats by id (internal in 0.95).
            static readonly IDictionary<int, string> Builtin = (IDictionary<int, string>)typeof(XLPredefinedFormat)
                .GetProperty("FormatCodes", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);

            // Displayed text as GetFormattedString gives it; that fails with the ExcelNumberFormat 1.1 the feed
            // serves, as ClosedXML 0.95 calls a Format overload that version dropped.
            static string Shown(IXLCell cell)
            {
                object v;
                try { v = cell.Value; } catch { v = cell.CachedValue; }
                if (v is bool b) return b ? "TRUE" : "FALSE";
                var nf = cell.Style.NumberFormat;
                var f = new NumberFormat(!string.IsNullOrWhiteSpace(nf.Format) ? nf.Format : Builtin.TryGetValue(nf.NumberFormatId, out var g) ? g : "General");
                return f.IsValid ? f.Format(v, CultureInfo.InvariantCulture) : Convert.ToString(v, CultureInfo.InvariantCulture);
            }

            static GoogleApiException Error(HttpStatusCode code, string message) =>
                new GoogleApiException("sheets", message) { HttpStatusCode = code, Error = new RequestError { Code = (int)code, Message = message } };
        }
    }
}

namespace Google.Apis.Sheets.v4.Data
{
    public class ValueRange
    {
        public IList<IList<object>> Values { get; set; }
    }

    public class UpdateValuesResponse
    {
    }
}
