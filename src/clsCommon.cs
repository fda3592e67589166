/*
 * Holds process-wide static state and small helpers shared by the drawing forms. This covers
 * default pen and fill settings, print page values, per-user data folders, date text, rounding,
 * process termination, folder and file listing, and file deletion. Every member is static, so the
 * settings act as one shared configuration that any caller reads or changes in place. Helpers that
 * walk many files or folders call Application.DoEvents inside their loops. They must therefore run
 * on the UI thread, and window messages, including user input, can be handled before they return.
 * Most failures come back as -1 or false rather than as exceptions.
 */
namespace DrawTools
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Drawing.Printing;
    using System.IO;
    using System.Reflection;
    using System.Windows.Forms;

    public class clsCommon
    {
        /// <summary>
        /// The body is empty, so calling this changes no state.
        /// </summary>
        public static void INIT_DATASET_CLEAR()
        {
        }

        /// <summary>
        /// Returns the folder holding the running assembly file, not the process working directory.
        /// Relative paths such as DEF_FILE_MASTERS_DIR resolve against the working directory
        /// instead, so the two can differ.
        /// </summary>
        public static string Get_AppPath()
        {
            return Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
        }

        /// <summary>
        /// Changes the extension: a path ending in a.bmp with aExtension "png" becomes a.png, and
        /// a null aExtension removes the extension.
        /// </summary>
        public static string Change_Name(string aPath, string aExtension)
        {
            return Path.ChangeExtension(aPath, aExtension);
        }

        public static string Get_Directory_Name(string aPath)
        {
            return Path.GetDirectoryName(aPath);
        }

        public static string Get_File_Name(string aPath)
        {
            return Path.GetFileName(aPath);
        }

        public static string Get_File_Name_Without(string aPath)
        {
            return Path.GetFileNameWithoutExtension(aPath);
        }

        public static string Get_Path_Root(string aPath)
        {
            return Path.GetPathRoot(aPath);
        }

        /// <summary>
        /// Builds the DATA subfolder under the roaming application data folder and creates it, with
        /// any missing parents, on first use. Callers get a folder that exists, and creation errors
        /// propagate to them.
        /// </summary>
        public static string Get_RoamingUserPath_DATA()
        {
            string path = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\Insight\DATA";
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            return path;
        }

        /// <summary>
        /// Same pattern as the DATA folder, for the Temp subfolder beside it.
        /// </summary>
        public static string Get_RoamingUserPath_TEMP()
        {
            string path = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\Insight\Temp";
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            return path;
        }

        /// <summary>
        /// Parent of the DATA and Temp folders; it is created if absent, just like them.
        /// </summary>
        public static string Get_RoamingUserPath()
        {
            string path = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\Insight";
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            return path;
        }

        /// <summary>
        /// Writes into the three static Now_Date fields instead of returning a value, so read them
        /// right after the call. aAddDay shifts the current local time and may be negative or
        /// fractional.
        /// </summary>
        public static void Get_Now_Date(double aAddDay)
        {
            DateTime now = DateTime.Now.AddDays(aAddDay);
            Now_DateYYStr = string.Format("{0:yyyy}", now);
            // The month text is parsed to int and back, which drops the leading zero (03 becomes
            // 3). The check below then pads it back to two digits, giving 03 again.
            Now_DateMMStr = int.Parse(string.Format("{0:MM}", now)).ToString().Trim();
            if (Now_DateMMStr.Length == 1)
            {
                Now_DateMMStr = "0" + Now_DateMMStr;
            }
            // The day goes through the same parse-and-pad round trip, so day 7 ends as 07.
            Now_DateDDStr = int.Parse(string.Format("{0:dd}", now)).ToString().Trim();
            if (Now_DateDDStr.Length == 1)
            {
                Now_DateDDStr = "0" + Now_DateDDStr;
            }
        }

        /// <summary>
        /// Rounds half away from zero at iDigits decimal places. With 1.25 and 1 digit: 12.5 + 0.5
        /// = 13, floored, gives 1.3. With -1.25: -12.5 - 0.5 = -13, ceilinged, gives -1.3. A
        /// negative iDigits rounds to tens, hundreds and so on.
        /// </summary>
        public static double To_HalfAjust(double dValue, int iDigits)
        {
            double factor = Math.Pow(10.0, iDigits);
            return ((dValue <= 0.0) ? (Math.Ceiling((dValue * factor) - 0.5) / factor) : (Math.Floor((dValue * factor) + 0.5) / factor));
        }

        /// <summary>
        /// Returns 0 when every matching process was killed or none matched, and -1 otherwise.
        /// </summary>
        public static int Kill_ProcessName(string aProcName)
        {
            try
            {
                foreach (Process process in Process.GetProcesses())
                {
                    // Names are compared trimmed and lower-cased, and ProcessName carries no .exe
                    // suffix, so pass the bare name. The loop returns -1 at the first process that
                    // can't be killed, leaving any later matches running.
                    if ((process.ProcessName.ToLower().Trim() == aProcName.ToLower().Trim()) && (KillProcess(process.Id) < 0))
                    {
                        return -1;
                    }
                }
                return 0;
            }
            catch (Exception)
            {
                // Any exception, including one from a null aProcName, yields -1.
                return -1;
            }
        }

        /// <summary>
        /// Kills only a process whose Id equals aId and whose name also matches. It returns 0 when
        /// nothing matches, so 0 does not prove that a kill happened.
        /// </summary>
        public static int Kill_ProcessName_Id(string aProcName, int aId)
        {
            try
            {
                foreach (Process process in Process.GetProcesses())
                {
                    if (((process.ProcessName.ToLower().Trim() == aProcName.ToLower().Trim()) && (process.Id == aId)) && (KillProcess(process.Id) < 0))
                    {
                        return -1;
                    }
                }
                return 0;
            }
            catch (Exception)
            {
                return -1;
            }
        }

        /// <summary>
        /// Returns 0 once Kill has been requested, and -1 when the lookup or the kill throws, for
        /// example when no process has that Id. Kill does not wait for the process to exit.
        /// </summary>
        public static int KillProcess(int aProcId)
        {
            try
            {
                Process.GetProcessById(aProcId).Kill();
            }
            catch (Exception)
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Replaces subFolders with every folder below folderName at any depth and sets aCnt to
        /// their number; the old contents of both ref arguments are ignored. Errors from a missing
        /// or inaccessible folder propagate to the caller.
        /// </summary>
        public static void GetSubfolders(string folderName, ref string[] subFolders, ref int aCnt)
        {
            subFolders = Directory.GetDirectories(folderName, "*", SearchOption.AllDirectories);
            ArrayList list = new ArrayList();
            for (int i = 0; i < subFolders.Length; i++)
            {
                list.Add(subFolders[i]);
                Application.DoEvents();
            }
            // The list is sorted with the ArrayList default comparer and then copied back over the
            // same array. The length is unchanged, so every slot receives a sorted entry.
            list.Sort();
            for (int j = 0; j < list.Count; j++)
            {
                subFolders[j] = (string) list[j];
                Application.DoEvents();
            }
            aCnt = subFolders.Length;
            list.Clear();
            list = null;
        }

        /// <summary>
        /// Appends the top-level files of folder that match searchPattern to files, treating aCnt
        /// as the number of entries already held. On return aCnt equals files.Length. When the
        /// pattern matches no file, files and aCnt are left untouched.
        /// </summary>
        public static void GetAllFiles(string folder, string searchPattern, ref string[] files, ref int aCnt)
        {
            string extension = "*.*";
            // An extra extension filter is chosen from the pattern text. IndexOf > 0 requires bin,
            // rap or csv to appear after the first character. So "*.csv" selects .CSV, while a
            // pattern beginning with csv keeps the catch-all *.*.
            if ((searchPattern.IndexOf("bin") > 0) || (searchPattern.IndexOf("BIN") > 0))
            {
                extension = ".BIN";
            }
            else if ((searchPattern.IndexOf("rap") > 0) || (searchPattern.IndexOf("RAP") > 0))
            {
                extension = ".RAP";
            }
            else if ((searchPattern.IndexOf("csv") > 0) || (searchPattern.IndexOf("CSV") > 0))
            {
                extension = ".CSV";
            }
            string[] foundFiles = Directory.GetFiles(folder, searchPattern, SearchOption.TopDirectoryOnly);
            if (foundFiles.Length >= 1)
            {
                int matched = 0;
                int position = 0;
                int matchCount = 0;
                for (int i = 0; i < foundFiles.Length; i++)
                {
                    matched = 0;
                    // A file counts when its full path contains the extension in any case
                    // anywhere after the first character, so .Csv counts as well.
                    position = foundFiles[i].IndexOf(extension, StringComparison.OrdinalIgnoreCase);
                    if (position > 0)
                    {
                        matched = 1;
                    }
                    position = foundFiles[i].IndexOf(extension.ToLower());
                    if (position > 0)
                    {
                        matched = 1;
                    }
                    // With the catch-all filter, every file the pattern returned counts.
                    if (extension.Trim() == "*.*")
                    {
                        matched = 1;
                    }
                    if (matched == 1)
                    {
                        matchCount++;
                    }
                    Application.DoEvents();
                }
                // The merged array starts with one blank entry and is resized to aCnt +
                // matchCount. Existing entries are copied to the front, and new matches are
                // written from slot aCnt, so aCnt should equal files.Length. With files = { "" }
                // and aCnt 0, the blank slot is copied and then overwritten by the first match.
                string[] merged = new string[] { "" };
                Array.Resize<string>(ref merged, aCnt + matchCount);
                try
                {
                    for (int j = 0; j < files.Length; j++)
                    {
                        merged[j] = files[j];
                        Application.DoEvents();
                    }
                }
                catch (Exception)
                {
                }
                // This second pass repeats the test from the counting pass to place the matches.
                // Both tests must stay identical, or the resized length and the number of writes
                // disagree.
                for (int k = 0; k < foundFiles.Length; k++)
                {
                    matched = 0;
                    position = foundFiles[k].IndexOf(extension, StringComparison.OrdinalIgnoreCase);
                    if (position > 0)
                    {
                        matched = 1;
                    }
                    position = foundFiles[k].IndexOf(extension.ToLower());
                    if (position > 0)
                    {
                        matched = 1;
                    }
                    if (extension.Trim() == "*.*")
                    {
                        matched = 1;
                    }
                    if (matched == 1)
                    {
                        merged[aCnt] = foundFiles[k].Trim();
                        aCnt++;
                    }
                    Application.DoEvents();
                }
                // Resizing gives the caller a new, grown array through the ref parameter;
                // references to the old array still see the old contents.
                Array.Resize<string>(ref files, merged.Length);
                for (int m = 0; m < merged.Length; m++)
                {
                    files[m] = merged[m];
                    Application.DoEvents();
                }
                aCnt = files.Length;
            }
        }

        /// <summary>
        /// Clears a read-only attribute first, because deleting a read-only file throws. Setting
        /// Normal also drops any other attributes. A missing file is skipped silently, and other
        /// errors propagate.
        /// </summary>
        public static void Delete_File(string stFilePath)
        {
            FileInfo info = new FileInfo(stFilePath);
            if (info.Exists)
            {
                if ((info.Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                {
                    info.Attributes = FileAttributes.Normal;
                }
                info.Delete();
            }
        }

        /// <summary>
        /// Accepts years 1 to 9999, months 1 to 12, and days from 1 up to DaysInMonth. Day 29 of
        /// month 2 passes only in leap years, because DaysInMonth returns 28 otherwise. An
        /// out-of-range month is rejected before DaysInMonth, which would throw on it.
        /// </summary>
        public static bool IsDate(int iYear, int iMonth, int iDay)
        {
            if ((DateTime.MinValue.Year <= iYear) && (iYear <= DateTime.MaxValue.Year))
            {
                if ((DateTime.MinValue.Month > iMonth) || (iMonth > DateTime.MaxValue.Month))
                {
                    return false;
                }
                int daysInMonth = DateTime.DaysInMonth(iYear, iMonth);
                return ((DateTime.MinValue.Day <= iDay) && (iDay <= daysInMonth));
            }
            return false;
        }

        /// <summary>
        /// Deletes every file in the folder matching the wildcard aFileType, with both arguments
        /// trimmed. It returns false on the first failure, and files deleted before that point stay
        /// deleted.
        /// </summary>
        public static bool Delete_FileAll(string aFilePath, string aFileType)
        {
            try
            {
                foreach (string str in Directory.GetFiles(aFilePath.Trim(), aFileType.Trim()))
                {
                    File.Delete(str);
                    Application.DoEvents();
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public static string gVersion_String = "ペイント・ドロー(PaintDraw) x86  Ver.1.87";

        public static string gVer_String = "Ver.1.87";

        public static string gSubTitle1_String = "www.drawmaker.example/cm/index.html";

        public static string gSubTitle2_String = "Mail:info@drawmaker.example";

        public static bool gVERSION_DEMO = false;

        public static string gProtect_Flag = "NG";

        public static string gDemo_LastDate = "2010/12/31";

        public static bool gLOGIN_OKNG = false;

        public static bool gForm_OkCancelFlag = false;

        public static bool gToolTip_Help = true;

        /// <summary>
        /// Relative path, so it resolves against the current working directory.
        /// </summary>
        public static string DEF_FILE_MASTERS_DIR = @".\MASTERS";

        public static string DEF_FILE_INPUT_FILE = "Sample.ech";

        public static string DEF_FILE_OUTPUT_FILE = "";

        /// <summary>
        /// These bitmaps start as blank 100x100 images rather than null, so they can be drawn
        /// before any real image is loaded.
        /// </summary>
        public static Bitmap MASTER_LOGO_BMP = new Bitmap(100, 100);

        public static Bitmap MASTER_DEMOLOGO_BMP = new Bitmap(100, 100);

        public static Point MASTER_LOGO_XY = new Point(0, 0);

        public static Bitmap MASTER_BASE_BMP = new Bitmap(100, 100);

        /// <summary>
        /// Array and count pair that starts as one blank entry with count 0. This is the starting
        /// shape that GetAllFiles fills by overwriting the blank slot.
        /// </summary>
        public static string[] MASTERs_FILEs = new string[] { "" };

        public static int MASTERs_FILESCNT = 0;

        public static Bitmap[] MASTERs_IMAGEs = new Bitmap[1];

        public static int FLOOR_NUMBER = 1;

        public static string FLOOR_BMPFILE = "";

        public static string FLOOR_NAME = "1F";

        public static string FLOOR_KAI_NAME = "1階";

        public static string FLOOR_TENANT_NAME = "";

        /// <summary>
        /// Starts as null, so readers must check it before use.
        /// </summary>
        public static DrawObject SELECT_DRAWOBJECT = null;

        /// <summary>
        /// Default pen: red, width 20, solid, with round caps and joins and a transparent fill.
        /// </summary>
        public static Color DRAWAREA_PENCOLOR = Color.Red;

        public static Color DRAWAREA_PENFILLCOLOR = Color.Transparent;

        public static int DRAWAREA_PENWIDTH = 20;

        public static DashStyle DRAWAREA_PENDASHSTYLE = DashStyle.Solid;

        public static LineCap DRAWAREA_STARTCAP = LineCap.Round;

        public static LineCap DRAWAREA_ENDCAP = LineCap.Round;

        public static LineJoin DRAWAREA_LINEJOIN = LineJoin.Round;

        public static string DRAWAREA_PENFILLPATTERN = "";

        public static int DRAWAREA_PENFILLPATTERN_FLAG = 0;

        public static string PRINT_BASE_BMPFILE = "";

        public static bool PRINT_OUTPUT_ONOFF = true;

        public static bool PRINT_INFO_EDIT_ONOFF = false;

        public static int PRINT_TYPE = 1;

        /// <summary>
        /// Page origin offsets; the vertical one starts at 20.
        /// </summary>
        public static int PAGE_START_X = 0;

        public static int PAGE_START_Y = 20;

        /// <summary>
        /// Paper size is held as text, such as A3, rather than as a PaperSize object.
        /// </summary>
        public static string PRINT_PAGE_SIZE = "A3";

        public static string PRINT_TITLE = "作業導線図(1階平面図)";

        /// <summary>
        /// Captured once when the class is first used and not refreshed afterwards.
        /// </summary>
        public static DateTime PRINT_DATE = DateTime.Now;

        public static string PRINT_INFO_NAME = "お試しモール　防災センター";

        public static string PRINT_INFOTEL_NAME = "000-000-0000";

        public static string gOpenDlgTitle = "ファイルを指定してください。";

        public static string gOpenDlgFormat = "CSV files (*.CSV)|*.csv|All files (*.*)|*.*";

        /// <summary>
        /// These defaults pad with spaces, unlike the zero padding Get_Now_Date writes, so their
        /// format changes after the first call.
        /// </summary>
        public static string Now_DateYYStr = "2013";

        public static string Now_DateMMStr = " 1";

        public static string Now_DateDDStr = " 1";
    }
}
