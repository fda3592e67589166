/*
 * Reads and writes settings in PaintDraw.ini, kept in the folder returned by
 * clsCommon.Get_RoamingUserPath, through the Win32 GetPrivateProfileString and
 * WritePrivateProfileString calls. One read/write pair handles the password key in the System
 * section. The other pair handles the basic file, info name and info telephone values in the Data
 * section. Reads set their ref parameters to defaults first and then overwrite them with trimmed
 * file values. Every method returns 0 on success, or -1 after showing a warning box with its own
 * error code.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace DrawTools
{
    /// <summary>
    /// Stateless static helper; each call rebuilds the full file path, so a change in the roaming
    /// path takes effect on the next call.
    /// </summary>
    internal class clsCreateIniFile
    {
        // iniファイルの操作用API関数
        [DllImport("kernel32.dll")]
        private static extern uint GetPrivateProfileString(
            string lpApplicationName,
            string lpKeyName,
            string lpDefault,
            StringBuilder StringBuilder,
                uint nSize,
            string lpFileName);

        /// <summary>
        /// Returns zero when the write fails; the write methods turn that into an exception to
        /// reach their common error path.
        /// </summary>
        [DllImport("kernel32.dll")]
        private static extern uint WritePrivateProfileString(
           string lpApplicationName,
           string lpEntryName,
           string lpEntryString,
           string lpFileName);

        // 文字列バッファの初期サイズ
        private const int BUFF_LEN = 256;
        // セクション名の初期値
        private const string DESEC_SDF = "System";
        private const string DESEC_KEY_PASSWD = "PasswdKey";
        // セクション名の初期値
        private const string DESEC_DAT = "Data";
        private const string DESEC_DEF_BASIC_FILE = "BasicFile";
        private const string PRINT_INFO_NAME = "InfoName";
        private const string PRINT_INFOTEL_NAME = "InfoTel";

        /// <summary>
        /// Joined to the roaming user path with a backslash on every read and write.
        /// </summary>
        private const string INIFILE_NAME = "PaintDraw.ini";

        // *******************************************************************
        // パスワード・鍵の読込  システムセクション(ユーザーディレクトリ取得）
        // *******************************************************************
        public static int ReadIniPassword_Key(ref string aPasswd)
        {
            // 文字列格納用
            StringBuilder strBuilder = null;

            // Stays 0 unless the catch block runs; callers get 0 or -1 only.
            int retNum = 0;

            // ユーザーのパスを取得
            string strPath = clsCommon.Get_RoamingUserPath();

            // Cleared before the try, so a caller sees an empty string if anything throws before
            // the value is read.
            aPasswd = "";

            try
            {
                // 取得した文字列格納用
                string returnString = "";

                strBuilder = new StringBuilder(BUFF_LEN);
                // The 256-character buffer holds at most 255 characters, so a longer value comes
                // back cut short. A missing file or key yields the empty default. The call's
                // return count is ignored, so neither case counts as an error.
                GetPrivateProfileString(DESEC_SDF, DESEC_KEY_PASSWD, "", strBuilder, Convert.ToUInt32(strBuilder.Capacity), strPath + "\\" + INIFILE_NAME);
                returnString = strBuilder.ToString();
                // Any NUL characters become spaces, which Trim then strips from the ends. For
                // example, "abc\0\0" becomes "abc  " and then "abc".
                returnString = returnString.Replace(Convert.ToChar(0), ' ');
                aPasswd = returnString.Trim();
            }
            catch (Exception)
            {
                // Only thrown exceptions land here; a missing key or file does not.
                retNum = -1;
                MessageBox.Show("File error '-290':" + Environment.NewLine + "It failed in reading .ini file.", "File read error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            return retNum;
        }

        // *******************************************************************
        // パスワード・鍵の書込  システムセクション(ユーザーディレクトリ取得）
        // *******************************************************************
        public static int WriteIniPassword_Key(string aPasswd)
        {
            int retNum = 0;

            // ユーザーのパスを取得
            string strPath = clsCommon.Get_RoamingUserPath();

            try
            {
                // A null aPasswd makes Trim throw, and that is reported like a failed write.
                if (WritePrivateProfileString(DESEC_SDF, DESEC_KEY_PASSWD, aPasswd.Trim(), strPath + "\\" + INIFILE_NAME) == 0)
                {
                    // The exception carries only the file name; it exists to jump into the catch
                    // block below.
                    throw new System.IO.IOException(INIFILE_NAME);
                }
            }
            catch (Exception)
            {
                retNum = -1;
                MessageBox.Show("File error '-291':" + Environment.NewLine + "It failed in writing .ini file.", "File write error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            return retNum;
        }

        // ************************************************************
        // データの読込 
        // ************************************************************
        public static int ReadIniData_Key(ref string aBasicFile, ref string aInfoName, ref string aInfoTel)
        {
            // 文字列格納用
            StringBuilder strBuilder = null;

            int retNum = 0;

            // ユーザーのパスを取得
            string strPath = clsCommon.Get_RoamingUserPath();

            // These defaults match the ones passed to GetPrivateProfileString below. The caller
            // therefore gets the same values whether a key is missing or an exception stops the
            // method early.
            aBasicFile = "C:\\";
            aInfoName = "防災センター";
            aInfoTel = "000-000-00000";

            try
            {
                // 取得した文字列格納用
                string returnString = "";
                // ****************************************
                // 基本ファイル
                // ****************************************
                strBuilder = new StringBuilder(BUFF_LEN);
                // When the key is absent, the API copies the default "C:\\" into the buffer, which
                // then passes through the same NUL cleanup and trim.
                GetPrivateProfileString(DESEC_DAT, DESEC_DEF_BASIC_FILE, "C:\\", strBuilder, Convert.ToUInt32(strBuilder.Capacity), strPath + "\\" + INIFILE_NAME);
                returnString = strBuilder.ToString();
                returnString = returnString.Replace(Convert.ToChar(0), ' ');
                aBasicFile = returnString.Trim();

                // ************************************
                // 連絡先名
                // ************************************
                strBuilder = new StringBuilder(BUFF_LEN);
                // Each value gets a fresh 256-character buffer, so one value's leftovers never
                // carry into the next read.
                GetPrivateProfileString(DESEC_DAT, PRINT_INFO_NAME, "防災センター", strBuilder, Convert.ToUInt32(strBuilder.Capacity), strPath + "\\" + INIFILE_NAME);
                returnString = strBuilder.ToString();
                returnString = returnString.Replace(Convert.ToChar(0), ' ');
                aInfoName = returnString.Trim();

                // ************************************
                // 連絡先電話番号
                // ************************************
                strBuilder = new StringBuilder(BUFF_LEN);
                GetPrivateProfileString(DESEC_DAT, PRINT_INFOTEL_NAME, "000-000-00000", strBuilder, Convert.ToUInt32(strBuilder.Capacity), strPath + "\\" + INIFILE_NAME);
                returnString = strBuilder.ToString();
                returnString = returnString.Replace(Convert.ToChar(0), ' ');
                aInfoTel = returnString.Trim();
            }
            catch (Exception)
            {
                retNum = -1;
                MessageBox.Show("File error '-292':" + Environment.NewLine + "It failed in reading .ini file.", "File read error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            return retNum;
        }

        // *********************************************************************************
        // データの書込
        // *********************************************************************************
        public static int WriteIniData_Key(string aBasicFile, string aInfoName, string aInfoTel)
        {
            int retNum = 0;

            // ユーザーのパスを取得
            string strPath = clsCommon.Get_RoamingUserPath();

            try
            {
                // The three writes are separate. If a later one fails, earlier values are already
                // saved, and the method still returns -1.
                if (WritePrivateProfileString(DESEC_DAT, DESEC_DEF_BASIC_FILE, aBasicFile.Trim(), strPath + "\\" + INIFILE_NAME) == 0)
                {
                    throw new System.IO.IOException(INIFILE_NAME);
                }
                if (WritePrivateProfileString(DESEC_DAT, PRINT_INFO_NAME, aInfoName.Trim(), strPath + "\\" + INIFILE_NAME) == 0)
                {
                    throw new System.IO.IOException(INIFILE_NAME);
                }
                // A null argument in any position throws at its Trim call, after the earlier keys
                // have been written.
                if (WritePrivateProfileString(DESEC_DAT, PRINT_INFOTEL_NAME, aInfoTel.Trim(), strPath + "\\" + INIFILE_NAME) == 0)
                {
                    throw new System.IO.IOException(INIFILE_NAME);
                }
            }
            catch (Exception)
            {
                // This single code, '-293', covers a failure at any of the three writes, so the
                // message does not say which key failed.
                retNum = -1;
                MessageBox.Show("File error '-293':" + Environment.NewLine + "It failed in writing .ini file.", "File write error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            return retNum;
        }
    }
}
