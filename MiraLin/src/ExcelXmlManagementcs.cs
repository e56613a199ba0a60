/*
 * Converts between spreadsheet XML workbooks and DataSets in both directions. ImportExcelXML loads
 * the whole file into an XmlDocument and turns each ss:Worksheet into a DataTable. Columns come
 * from an optional header row and, optionally, from the ss:Type of the first data row; then every
 * row is filled, following ss:Index gaps. ColumnType and getType map ss:Type values to .NET types
 * and parse cell text, and the list cols must stay index-aligned with dt.Columns. ConvertToXml
 * writes the reverse as raw markup: styles, then per table one Column element per column, a header
 * row of names, and data rows in which null cells are left out.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.IO;
using System.Xml;
using System.CodeDom;


namespace MiraLin
{
/// <summary> 
/// Class with program logic to work with Excel format files 
/// </summary> 
    public class ExcelXmlManagementcs 
    { 
            #region [ Data structure parsing ] 
 
        /// <summary>
        /// Pairs a .NET type with its lowercased full name; ParseString switches on that name
        /// rather than on the Type.
        /// </summary>
        private struct ColumnType 
        { 
            public ColumnType(Type type) 
            { 
                this.type = type; 
                // For example, typeof(DateTime) gives "system.datetime", which matches a case
                // label below.
                this.name = type.ToString().ToLower(); 
            } 
            public Type type; 
            private String name; 
 
            public Object ParseString(String input) 
            { 
                // Null or empty text becomes DBNull, so the DataRow cell stays null instead of
                // failing a parse.
                if (String.IsNullOrEmpty(input)) 
                    return System.DBNull.Value; 
                switch (name) 
                { 
                    case "system.datetime": 
                        return DateTime.Parse(input); 
                    case "system.decimal": 
                        return Decimal.Parse(input); 
                    case "system.boolean": 
                        // "1" and "0" are handled without Boolean.Parse; any other text goes to
                        // Boolean.Parse, which accepts "True" or "false" and throws on anything
                        // else.
                        return input == "1" || (input != "0" && Boolean.Parse(input)); 
                } 
                // String columns, and any type not listed above, keep the cell text unchanged.
                return input; 
            } 
        } 
 
        /// <summary>
        /// Used for the filler columns that the row loop adds when a cell jumps ahead with
        /// ss:Index.
        /// </summary>
        private static ColumnType getDefaultType() 
        { 
            return new ColumnType(typeof(String)); 
        } 
 
        /// <summary>
        /// A missing Data node or ss:Type attribute is treated as "", and then the inner text
        /// decides: "12.5" parses as a decimal, so the column becomes Decimal, while "abc" stays
        /// String.
        /// </summary>
        private static ColumnType getType(XmlNode data) 
        { 
            string type = null; 
 
            if (data == null || data.Attributes["ss:Type"] == null || data.Attributes["ss:Type"].Value == null) 
                type = ""; 
            else 
                type = data.Attributes["ss:Type"].Value; 
 
            switch (type) 
            { 
                case "DateTime": 
                    return new ColumnType(typeof(DateTime)); 
                case "Boolean": 
                    return new ColumnType(typeof(Boolean)); 
                case "Number": 
                    return new ColumnType(typeof(Decimal)); 
                case "": 
                    decimal test; 
                    // The data null check is needed because the "" case is also reached when no
                    // Data node was found.
                    if (data != null && 
                        !String.IsNullOrEmpty(data.InnerText) && 
                        Decimal.TryParse(data.InnerText, out test)) 
                        return new ColumnType(typeof(Decimal)); 
                    else 
                        return new ColumnType(typeof(String)); 
            } 
            // Any other ss:Type value, such as "String", ends here as a String column.
            return new ColumnType(typeof(String)); 
        } 
 
        #endregion 
 
        /// <summary>
        /// Returns one table per worksheet. With hasHeaders, the first row only supplies column
        /// names. With autoDetectColumnType, values are parsed to typed objects; without it, every
        /// value is stored as raw text.
        /// </summary>
        public static DataSet ImportExcelXML(string inputFileName, bool hasHeaders, bool autoDetectColumnType) 
        { 
            DataSet ds = new DataSet(); 
            // FileMode.Open throws if the file does not exist; the stream is disposed when the
            // using block ends.
            using (FileStream fileStream = new FileStream(inputFileName, FileMode.Open)) 
            { 
                XmlDocument workbookXml = new XmlDocument();//load workbook XML 
                XmlTextReader workbookReader = new XmlTextReader(fileStream); 
                // A null XmlResolver keeps the reader from fetching external DTDs or entities
                // while the document loads.
                workbookReader.XmlResolver = null; 
                workbookXml.Load(workbookReader); 
                // define namespaces 
                XmlNamespaceManager NameSpaceMgr = new XmlNamespaceManager(workbookXml.NameTable); 
                NameSpaceMgr.AddNamespace("o", "urn:schemas-microsoft-com:office:office"); 
                NameSpaceMgr.AddNamespace("x", "urn:schemas-microsoft-com:office:excel"); 
                // XPath matches by namespace URI, so "ss:" finds elements that the file writes
                // without a prefix. Attribute lookups such as Attributes["ss:Name"], however, use
                // the qualified name exactly as it is written in the file.
                NameSpaceMgr.AddNamespace("ss", "urn:schemas-microsoft-com:office:spreadsheet"); 
                // process worksheets 
                foreach (XmlNode worksheet in workbookXml.DocumentElement.SelectNodes("//ss:Worksheet", NameSpaceMgr)) 
                { 
                    // create table 
                    DataTable dt = new DataTable(worksheet.Attributes["ss:Name"].Value); 
                    // The table is added before any rows are read, so an empty worksheet still
                    // yields an empty table.
                    ds.Tables.Add(dt); 
                    // process rows 
                    XmlNodeList rows = worksheet.SelectNodes("ss:Table/ss:Row", NameSpaceMgr); 
                    if (rows.Count > 0) 
                    { 
                        //create the column list 
                        List<ColumnType> cols = new List<ColumnType>(); 
                        //set start position to 0 
                        int start = 0; 
                        // work with column names 
                        if (hasHeaders) 
                        { 
                            // populate column list and columns for the table 
                            int headerOffset = 0; 
                            // ss:Index is 1-based and marks a cell that skips columns; the value
                            // is made 0-based and the gap is padded. For header cells "A" and then
                            // "B" with ss:Index=4, the columns become A, Column1, Column2, B.
                            foreach (XmlNode headerCell in rows[0].SelectNodes("ss:Cell", NameSpaceMgr)) 
                            { 
                                if (headerCell.Attributes["ss:Index"] != null) 
                                    headerOffset = (int.Parse(headerCell.Attributes["ss:Index"].Value) - 1); 
                                for (int k = dt.Columns.Count; k < headerOffset; k++) 
                                { 
                                    cols.Add(new ColumnType(typeof(string))); 
                                    dt.Columns.Add("Column" + k.ToString(), typeof(string)); 
                                } 
                                XmlNode cell = headerCell.SelectSingleNode("ss:Data", NameSpaceMgr); 
                                cols.Add(new ColumnType(typeof(string))); 
                                // A header cell without a Data element is named "Column" plus its
                                // position. Duplicate header text makes Columns.Add throw, because
                                // DataTable column names must be unique.
                                dt.Columns.Add(cell != null ? cell.InnerText : "Column" + headerOffset.ToString(), typeof(string)); 
                                headerOffset++; 
                            } 
                            // first row containing column headers - don't import as data 
                            start++; 
                        } 
 
                        // The rows.Count check covers a sheet that holds only a header row.
                        if (autoDetectColumnType && rows.Count > start) 
                        { 
                            // Only this one row is sampled; every later row is parsed with the
                            // types it gives.
                            XmlNodeList cells = rows[start].SelectNodes("ss:Cell", NameSpaceMgr); 
                            int offset = 0; 
                            for (int i = 0; i < cells.Count; i++) 
                            { 
                                XmlNode cell = cells[i]; 
                                if (cell.Attributes["ss:Index"] != null) 
                                    offset = (int.Parse(cell.Attributes["ss:Index"].Value) - 1); 
                                ColumnType type = getType(cell.SelectSingleNode("ss:Data", NameSpaceMgr)); 
                                // A cell past the known columns adds a new typed column. An
                                // existing column has its DataType replaced, which is allowed
                                // because the table has no rows yet, and cols[offset] is replaced
                                // with it so that ParseString agrees with DataType.
                                if (offset >= dt.Columns.Count) 
                                { 
                                    dt.Columns.Add("Column" + offset.ToString(), type.type); 
                                    cols.Add(type); 
                                } 
                                else 
                                { 
                                    dt.Columns[offset].DataType = type.type; 
                                    cols[offset] = type; 
                                } 
                                offset++; 
                            } 
                        } 
 
                        // create the data type object for the mapped columns 
                        for (int i = start; i < rows.Count; i++) 
                        { 
                            DataRow dataRow = dt.NewRow(); 
                            XmlNodeList cells = rows[i].SelectNodes("ss:Cell", NameSpaceMgr); 
                            // offset restarts at 0 for each row and follows ss:Index in the same
                            // way as the loops above.
                            int offset = 0; 
                            for (int j = 0; j < cells.Count; j++) 
                            { 
                                XmlNode cell = cells[j]; 
                                if (cell.Attributes["ss:Index"] != null) 
                                    offset = (int.Parse(cell.Attributes["ss:Index"].Value) - 1); 
                                XmlNode data = cell.SelectSingleNode("ss:Data", NameSpaceMgr); 
 
                                // Columns created here are always String-typed, while cols gets
                                // the type that getType reports, so the two lists stay the same
                                // length.
                                if (offset >= dt.Columns.Count) 
                                { 
                                    // Column isn't present, add it 
                                    for (int k = dt.Columns.Count; k < offset; k++) 
                                    { 
                                        dt.Columns.Add("Column" + k.ToString(), typeof(String)); 
                                        cols.Add(getDefaultType()); 
                                    } 
                                    ColumnType type = getType(cell.SelectSingleNode("ss:Data", NameSpaceMgr)); 
                                    dt.Columns.Add("Column" + offset.ToString(), typeof(String)); 
                                    cols.Add(type); 
                                } 
                                // A cell without a Data element leaves its column null in this
                                // row.
                                if (data != null) 
                                    dataRow[offset] = autoDetectColumnType ? cols[offset].ParseString(data.InnerText) : data.InnerText; 
                                offset++; 
                            } 
                            dt.Rows.Add(dataRow); 
                        } 
                    } 
                } 
            } 
            return ds; 
        } 
 
        /// <summary>
        /// The items of tables are cast to DataTable by the foreach, so a DataSet's Tables
        /// collection or a DataTable array both work; any other item throws InvalidCastException.
        /// </summary>
        public static void ConvertToXml(System.Collections.IEnumerable tables, string fileName) 
        { 
            // FileMode.Create overwrites any existing file with the same name.
            using (FileStream fileStream = new FileStream(fileName, FileMode.Create)) 
            { 
                using (XmlTextWriter xtw = new XmlTextWriter(fileStream, System.Text.Encoding.UTF8)) 
                { 
                    int index = 0; 
                    // WriteRaw does no escaping, so only the text passed through WriteString or
                    // SecurityElement.Escape is escaped.
                    xtw.WriteRaw(@"<?xml version=""1.0""?><?mso-application progid=""Excel.Sheet""?>"); 
                    xtw.WriteRaw("<Workbook xmlns=\"urn:schemas-microsoft-com:office:spreadsheet\" "); 
                    xtw.WriteRaw("xmlns:o=\"urn:schemas-microsoft-com:office:office\" "); 
                    xtw.WriteRaw("xmlns:x=\"urn:schemas-microsoft-com:office:excel\" "); 
                    xtw.WriteRaw("xmlns:ss=\"urn:schemas-microsoft-com:office:spreadsheet\">"); 
                    // sText applies the '@' text number format; sDate is applied to DateTime
                    // columns.
                    xtw.WriteRaw("<Styles><Style ss:ID='sText'>" + "<NumberFormat ss:Format='@'/></Style>"); 
                    xtw.WriteRaw("<Style ss:ID='sDate'>" + "<NumberFormat ss:Format='[$-409]m/d/yy\\ h:mm\\ AM/PM;@'/>"); 
                    xtw.WriteRaw("</Style></Styles>"); 
                    foreach (DataTable table in tables) 
                    { 
                        index++; 
                        // An unnamed table gets "Sheet" plus its 1-based position; an unnamed
                        // third table becomes "Sheet3".
                        string worksheetName = !String.IsNullOrEmpty(table.TableName) ? table.TableName : "Sheet" + index; 
                        // Escape turns characters such as ' and & into entities, so the name can
                        // sit inside the single-quoted attribute.
                        xtw.WriteRaw("<Worksheet ss:Name='" + System.Security.SecurityElement.Escape(worksheetName) + "'>"); 
                        xtw.WriteRaw("<Table>"); 
                        // create a list of the types for data (this will speed things up) 
                        string[] columnTypes = new String[table.Columns.Count]; 
 
                        for (int i = 0; i < table.Columns.Count; i++) 
                        { 
                            // Types are matched on the lowercased full name: System.DateTime
                            // contains "datetime", and System.String contains "string".
                            string tmp = table.Columns[i].DataType.ToString().ToLower(); 
 
                            // datetime 
                            if (tmp.Contains("datetime")) 
                            { 
                                columnTypes[i] = "DateTime"; 
                                // add the datetime style to the column 
                                xtw.WriteRaw("<Column ss:StyleID='sDate'/>"); 
                                continue; 
                            } 
                            // string 
                            if (tmp.Contains("string")) 
                            { 
                                columnTypes[i] = "String"; 
                                xtw.WriteRaw("<Column ss:StyleID='sText'/>"); 
                                continue; 
                            } 
 
                            // other formatting; just let excel handle it 
                            xtw.WriteRaw("<Column />"); 
 
                            // booleans get manhandled into 1/0 
                            if (tmp.Contains("boolean")) 
                            { 
                                // Every other type, such as Int32, Double or Decimal, is written
                                // as Number.
                                columnTypes[i] = "Boolean"; 
                            } 
                            else 
                            { 
                                // default to number 
                                columnTypes[i] = "Number"; 
                            } 
                        } 
 
                        // The column names go out first as a String row, which an import with
                        // hasHeaders set reads back as names.
                        xtw.WriteRaw("<Row>"); 
                        // first row, column names 
                        foreach (DataColumn column in table.Columns) 
                        { 
                            xtw.WriteRaw("<Cell ss:StyleID='sText'><Data ss:Type='String'>"); 
                            xtw.WriteString(column.ColumnName); 
                            xtw.WriteRaw("</Data></Cell>"); 
                        } 
                        xtw.WriteRaw("</Row>"); 
 
                        // flagging for null cells in empty columns 
                        bool incNum = false; 
 
                        // A null cell is left out and sets incNum, and the next written cell then
                        // states its 1-based position. For columns a, b and c with b null, a is
                        // written plain and c is written with ss:Index='3'. incNum is declared
                        // outside the row loop, so it can carry over to the first cell of the next
                        // row.
                        foreach (DataRow row in table.Rows) 
                        { 
                            xtw.WriteRaw("<Row>"); 
                            for (int i = 0; i < table.Columns.Count; i++) 
                            { 
                                if (!row.IsNull(i)) 
                                { 
                                    if (incNum) 
                                    { 
                                        int columnNumber = i + 1; 
                                        xtw.WriteRaw("<Cell ss:Index='" + columnNumber + "'><Data ss:Type='" + columnTypes[i] + "'>"); 
                                        incNum = false; 
                                    } 
                                    else xtw.WriteRaw("<Cell><Data ss:Type='" + columnTypes[i] + "'>"); 
 
                                    switch (columnTypes[i]) 
                                    { 
                                        case "DateTime": 
                                            // format as os independant dates. 
                                            xtw.WriteRaw(((DateTime)row[i]).ToString("s")); 
                                            break; 
                                        case "Boolean": 
                                            // Booleans are written as 1 or 0, which
                                            // ColumnType.ParseString maps back to true and false
                                            // on import.
                                            xtw.WriteRaw((bool)row[i] ? "1" : "0"); 
                                            break; 
                                        case "String": 
                                            xtw.WriteString(row[i].ToString()); 
                                            break; 
                                        default: 
                                            // The invariant culture keeps the decimal separator a
                                            // dot whatever the machine's locale is.
                                            xtw.WriteString(Convert.ToString(row[i], System.Globalization.CultureInfo.InvariantCulture)); 
                                            break; 
                                    } 
                                    xtw.WriteRaw("</Data></Cell>"); 
                                } 
                                else 
                                { 
                                    incNum = true; 
                                } 
                            } 
                            xtw.WriteRaw("</Row>"); 
                        } 
                        xtw.WriteRaw("</Table></Worksheet>"); 
                    } 
                    xtw.WriteRaw("</Workbook>"); 
                    // Closing the writer flushes the buffered markup before the stream is closed.
                    xtw.Close(); 
                } 
                fileStream.Close(); 
            } 
        } 
    } //CLASS 
} //NAMESPACE
