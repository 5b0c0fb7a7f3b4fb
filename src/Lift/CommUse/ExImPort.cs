/*
 * Moves tabular data between the program and files on disk. SaveExcel writes a DataTable to an
 * .xls workbook through NPOI. If a grid is given, only the grid's visible columns are written,
 * with the grid's headers. ImportExcel reads an .xls sheet or a comma-separated text file into a
 * DataTable of string columns, taking names from the first row. GridExportCSV writes a
 * DataGridView's headers and cell values straight to a CSV file. Each method opens its own file
 * dialog on the given owner. Both exports show a FrmMsg progress window, set its iProgvalue per
 * row and close it when writing ends or throws.
 */
using System;
using System.Windows.Forms;
using System.Data;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using System.IO;
using System.Collections.Generic;
using System.Data.Sql;

namespace Lift
{
    public class ClsExImPort
    {
        /// <summary>
        /// Returns true only after the workbook has been written. It returns false if the dialog is
        /// cancelled, the user declines to overwrite, the old file cannot be deleted, or writing
        /// throws.
        /// </summary>
        public static bool SaveExcel(IWin32Window Owner, string FileName, DataTable SourceTable, bool SkipFirst, bool SkipLast, DataGridView DG)
        {

        SaveFileDialog sf = new SaveFileDialog();
        sf.Filter = "Excel Files(*.xls)|*.xls";
        sf.FilterIndex = 0;
        sf.RestoreDirectory = true;
        sf.CreatePrompt = false;
        // The dialog's own overwrite prompt is off because the MessageBox below asks the same
        // question.
        sf.OverwritePrompt = false;
        sf.Title = clsmain.SysInfo[98];
        sf.FileName = FileName;
        if(sf.ShowDialog(Owner) == DialogResult.Cancel) return false;

        FileName = sf.FileName;
        if(File.Exists(FileName))
        {
            if(MessageBox.Show(Owner, clsmain.SysInfo[100],clsmain.SysInfo[4],MessageBoxButtons.YesNo,MessageBoxIcon.Question) == DialogResult.No)
            {
                return false;
            }
        }
        try
        {
                // File.Delete does not throw when the file is absent, so this also runs for new
                // names. A failure here, such as a file still open elsewhere, ends the export
                // before anything is written.
                File.Delete(FileName);
        }
        catch( Exception )
        {
            MessageBox.Show(Owner, clsmain.SysInfo[102], clsmain.SysInfo[4], MessageBoxButtons.OK, MessageBoxIcon.Error);
            return false;
        }
        // The progress maximum is the source row count, matching the per-row iProgvalue updates in
        // the write loop.
        FrmMsg frm = new FrmMsg(clsmain.SysInfo[103], false, SourceTable.Rows.Count, false, false, 100);
        frm.BringToFront();
        frm.iProgvalue = 0;
        frm.Show(Owner);
        DataTable TB = new DataTable();

        if(DG != null)
        {
          for(int i=0; i<DG.ColumnCount; i++)
          {
            if(DG.Columns[i].Visible )
            {
                TB.Columns.Add("", System.Type.GetType("System.String")).Caption = DG.Columns[i].HeaderText;   //列名可能重复或为空,标题放在Caption
            }
          }
          for(int i=0; i<SourceTable.Rows.Count; i++)
          {
            DataRow drow = TB.NewRow();
            // j walks the grid columns and k the output columns. Values are read from SourceTable
            // column j, so the source table must list its columns in the grid's order. Example:
            // with grid column 0 hidden and columns 1 and 2 visible, output column 0 gets source
            // column 1 and output column 1 gets source column 2.
            for(int j=0, k=0; j<DG.ColumnCount; j++)
            {
                if (DG.Columns[j].Visible == true) drow[k++]=SourceTable.Rows[i][j].ToString();
            }
            TB.Rows.Add(drow);
          }
        }
        else
        {
            // Without a grid the whole table is copied. The header row then shows each column's
            // Caption, which is its ColumnName unless a caption was set.
            TB = SourceTable.Copy();
        }
        // These removals run after the visibility filter. With a grid, they drop the first or last
        // visible column, not the first or last source column.
        if(SkipLast) TB.Columns.RemoveAt(TB.Columns.Count-1);
        if(SkipFirst) TB.Columns.RemoveAt(0);
        Application.DoEvents();

        try
        {
            //用NPOI写入Sheet1:首行为列名,其余各行的值都以文字保存
            HSSFWorkbook Book = new HSSFWorkbook();
            ISheet Sheet = Book.CreateSheet("Sheet1");
            // Row 0 holds the headers, so data row i goes to sheet row i + 1.
            IRow Row = Sheet.CreateRow(0);
            for (int j = 0; j < TB.Columns.Count; j++)
                Row.CreateCell(j).SetCellValue(TB.Columns[j].Caption);
            for (int i = 0; i < TB.Rows.Count; i++)
            {
                Row = Sheet.CreateRow(i + 1);
                for (int j = 0; j < TB.Columns.Count; j++)
                    Row.CreateCell(j).SetCellValue(TB.Rows[i][j].ToString());
                frm.iProgvalue = i;
            }
            // File.Create truncates any existing file. Progress closes only after the stream is
            // flushed and disposed.
            using (FileStream FS = File.Create(FileName))
                Book.Write(FS);
            frm.Close();
            return true;
        }
        catch(Exception e)
        {
            MessageBox.Show(e.Message);
            frm.Close();
            return false;
        }
        }

        /// <summary>
        /// Never returns null. A cancelled dialog, an empty path or an error all give a table that
        /// may be empty or partly filled.
        /// </summary>
        public static DataTable ImportExcel(IWin32Window Owner)
        {
            DataTable TB = new DataTable();
            int FileType = 0;
            try
            {
                OpenFileDialog openFileDialog1 = new OpenFileDialog();
                
                TB.Reset();
                openFileDialog1.Filter = "Excel文件(*.xls)|*.xls|txt files (*.txt)|*.txt|CSV files (*.csv)|*.csv";
                openFileDialog1.FilterIndex = 0;
                openFileDialog1.RestoreDirectory = true;
                openFileDialog1.Title = clsmain.SysInfo[104];
                if (openFileDialog1.ShowDialog(Owner) != DialogResult.OK) return TB;

                string strFileName = openFileDialog1.FileName;

                if(strFileName == "") return TB;

                string fileExtend = Path.GetExtension(strFileName);//得到文件扩展名

                //确定文件类型(0:Excel文件; 1:文本文件)
                if(fileExtend.ToLower().IndexOf("xls") >= 0 )
                    FileType = 0;//Excel文件
                else
                    FileType = 1;//非Excel文件

                //首行为列名(同Jet的HDR=YES),各值都读为文字
                List<string[]> Lines = new List<string[]>();
                if(FileType == 0)
                {
                    ISheet Sheet;
                    using (FileStream FS = File.OpenRead(strFileName))
                        Sheet = new HSSFWorkbook(FS).GetSheet("Sheet1");
                    // DataFormatter returns each cell's displayed text, so numbers and dates
                    // arrive as strings, not as typed values.
                    DataFormatter Fmt = new DataFormatter();
                    for (int i = 0; i <= Sheet.LastRowNum; i++)
                    {
                        IRow Row = Sheet.GetRow(i);
                        // Missing rows are dropped, not kept as empty rows, so data below a gap
                        // moves up.
                        if (Row == null) continue;
                        // LastCellNum is one past the last cell index, or -1 for a row with no
                        // cells. Math.Max clamps that case to an empty array.
                        string[] Cells = new string[Math.Max((int)Row.LastCellNum, 0)];
                        for (int j = 0; j < Cells.Length; j++)
                            Cells[j] = Fmt.FormatCellValue(Row.GetCell(j));
                        Lines.Add(Cells);
                    }
                }
                else
                {
                    // Encoding 0 is the system's default code page. Lines are split on every comma
                    // with no quote handling, and blank lines are skipped.
                    foreach (string Line in File.ReadAllLines(strFileName, System.Text.Encoding.GetEncoding(0)))
                        if (Line.Trim() != "") Lines.Add(Line.Split(','));
                }
                // The first line supplies the column names. Empty or repeated names become "F"
                // plus the 1-based position, so headers "Name", "", "Name" give Name, F2, F3.
                for (int j = 0; Lines.Count > 0 && j < Lines[0].Length; j++)
                {
                    string Name = Lines[0][j].Trim();
                    TB.Columns.Add(Name == "" || TB.Columns.Contains(Name) ? "F" + (j + 1) : Name, typeof(string));
                }
                for (int i = 1; i < Lines.Count; i++)
                {
                    DataRow DR = TB.NewRow();
                    // Extra values beyond the header width are dropped. Short lines leave their
                    // remaining columns as DBNull.
                    for (int j = 0; j < TB.Columns.Count && j < Lines[i].Length; j++)
                        DR[j] = Lines[i][j];
                    TB.Rows.Add(DR);
                }

                // A file with headers but no data rows still returns the table, after an
                // information message.
                if (TB.Rows.Count <= 0)
                {
                    MessageBox.Show(clsmain.SysInfo[105], clsmain.SysInfo[4], MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                return TB;
            }
            catch (Exception Error)
            {
                MessageBox.Show(clsmain.SysInfo[101], Error.Source);
                return TB;
            }

        }
        /// <summary>
        /// The last SkipCols grid columns are left out. Each hidden column adds VisbleFalseSplit in
        /// place of a field, and the default "" drops it entirely. Every field, header included, is
        /// followed by a comma, so each line ends with a trailing comma.
        /// </summary>
        public static void GridExportCSV(IWin32Window Owner, DataGridView DGList, int SkipCols, string VisbleFalseSplit = "")
        {
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.Filter = "Excel files (*.csv)|*.csv";
            saveFileDialog1.FilterIndex = 0;
            saveFileDialog1.RestoreDirectory = true;
            saveFileDialog1.CreatePrompt = true;
            saveFileDialog1.Title = "保存为CSV文件";
            saveFileDialog1.CreatePrompt = false;
            int i,j;
            Stream myStream = Stream.Null;
            if (saveFileDialog1.ShowDialog(Owner) == DialogResult.OK)
            {
                myStream = saveFileDialog1.OpenFile();
                // Encoding 0 is the system default code page, matching the text reader in
                // ImportExcel.
                StreamWriter sw = new StreamWriter(myStream, System.Text.Encoding.GetEncoding(0));
                string strLine = "";
                string str = "";
                FrmMsg frm = new FrmMsg(clsmain.SysInfo[103], false, DGList.Rows.Count, false, false, 100);
                frm.BringToFront();
                frm.iProgvalue = 0;
                frm.Show(Owner);
                try
                {
                    // Header texts are written as they are, without the quoting applied to cell
                    // values.
                    for (i = 0; i < DGList.Columns.Count - SkipCols; i++)
                    {
                        if (!DGList.Columns[i].Visible)
                            strLine = strLine + VisbleFalseSplit;
                        else
                            strLine = strLine + DGList.Columns[i].HeaderText + ",";
                    }
                    sw.WriteLine(strLine);
                    frm.BringToFront();
                    frm.iProgvalue = 0;
                    Application.DoEvents();

                    for (i = 0; i < DGList.RowCount; i++)
                    {
                        str = "";
                        for (j = 0; j < DGList.ColumnCount - SkipCols; j++)
                        {
                            // A null cell value in a visible column becomes an empty field,
                            // keeping later fields in their positions.
                            if (DGList.Rows[i].Cells[j].Value == null)
                            {
                                if (!DGList.Rows[i].Cells[j].Visible)
                                {
                                    str = str + VisbleFalseSplit;
                                }
                                else
                                {
                                    str = str + ",";
                                }
                            }
                            else
                            {
                                if (!DGList.Rows[i].Cells[j].Visible)
                                {
                                    str = str + VisbleFalseSplit;
                                }
                                else
                                {
                                    string v = DGList.Rows[i].Cells[j].Value.ToString();
                                    if (v.IndexOfAny(new char[] { ',', '"', '\r', '\n' }) >= 0) v = "\"" + v.Replace("\"", "\"\"") + "\"";   //CSV: 含逗号、引号、换行的值加引号
                                    str = str + v + ",";
                                }
                            }
                        }
                        frm.iProgvalue = i;
                        sw.WriteLine(str);
                    }
                    frm.Close();
                }
                catch (Exception Error)
                {
                    MessageBox.Show(Error.ToString());
                    frm.Close();
                }
                // The writer is closed after the try, so rows written before an exception stay in
                // the file.
                sw.Close();
                myStream.Close();
            }
        }





    }
}
