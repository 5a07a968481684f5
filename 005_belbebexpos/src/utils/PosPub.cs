/*
 * Pads, centres and cuts text to fixed widths, spells amounts in Chinese capital numerals, checks
 * typed input, and wraps zip, gzip, folder deletion, MD5 and screen DPI calls. The padding helpers
 * measure width and pass text that is too wide to CutString, so long text is cut instead of
 * padded. GetIntegerMoney and GetChangMoney both format the amount as "0.00" and split it at the
 * point. They spell digits with CharToCapital and place units with BitCalled; the integer words
 * end in 元 and the fraction words begin with 角, so the two results can be joined. All members are
 * static, and the logger is the only shared field.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Web;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Security.Cryptography;
using Newtonsoft.Json;
using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib.Core;
using log4net;
using System.Text.RegularExpressions;
using System.Runtime.InteropServices;

namespace belbebex.pos.utils
{
    public static class PosPub
    {
        /// <summary>
        /// Logger shared by UnZip and ZipFile, for the paths they handle and for the failures they
        /// catch and do not rethrow.
        /// </summary>
        private static readonly ILog _log = LogManager.GetLogger(typeof(PosPub));

        /// <summary>
        /// 交易标志：交易
        /// </summary>
        public const string TRADE_FLAG_TRAN = "T";

        /// <summary>
        /// 交易标志：预包装
        /// </summary>
        public const string TRADE_FLAG_YUSHEN = "Y";

        /// <summary>
        /// 交易标志：取消
        /// </summary>
        public const string TRADE_FLAG_CANCEL = "C";

        /// <summary>
        /// Win32 keybd_event import. It adds one key press or release event, built from a
        /// virtual-key code, a scan code and flags, to the system input stream.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "keybd_event")]
        public static extern void keybd_event(byte bVk, byte bScan, int dwFlags, int dwExtraInfo);

        /// <summary>
        /// Left-pads the decimal's default text with '0' until it is at least len characters long;
        /// longer text is returned as is. The decimal keeps its scale, so 42m with len 5 gives
        /// "00042" but 42.0m gives "042.0", and a minus sign counts toward the length.
        /// </summary>
        public static string IntFillZeroToStr(decimal num, int len)
        {
            string str = num.ToString();
            while (str.Length < len)
            {
                str = "0" + str;
            }
            return str;
        }

        /// <summary>
        /// Width is the Encoding.Default byte count, so a character stored in two bytes in that
        /// code page counts as two columns. Only the left side is padded: "AB" with len 6 gives
        /// fillLen (6-2)/2 = 2 and the result "  AB". Null, empty or whitespace-only input comes
        /// back unchanged, and text wider than len is cut by CutString with no padding.
        /// </summary>
        public static string StrByCenterFormat(string str, int len)
        {
            if (!string.IsNullOrWhiteSpace(str))
            {
                int toLen = Encoding.Default.GetByteCount(str);
                if (toLen > len)
                {
                    return PosPub.CutString(str, len, "");
                }
                // Integer division drops an odd remainder, so a 3-byte string in width 8 gets 2
                // spaces on the left.
                int fillLen = (len - toLen) / 2;
                if (fillLen >= 0)
                {
                    str = new string(' ', fillLen) + str;
                }
            }
            return str;
        }

        /// <summary>
        /// 居中
        /// 如果字符长度大于等于设定长度，则返回str
        /// 如果字符长度小于等于设定长度，则双边加不够的长度
        /// </summary>
        /// <param name="str"></param>
        /// <param name="len"></param>
        /// <returns></returns>
        public static string CenterStrByFillChar(string str, int len, char aCh)
        {
            // Unlike the other padding helpers, width here is the character count, not a byte
            // count. Example "abc", len 8, '*': two fill characters go left, giving "**abc", then
            // three go right, giving "**abc***".
            string centerString;
            if (str == null || str == "")
            {
                return "";
            }
            centerString = str;
            int stringLen = str.Length;
            if (stringLen >= len)
            {
                return PosPub.CutString(centerString, len, "");
            }

            // The left side gets floor((len - stringLen) / 2) fill characters.
            for (int i = 1; i <= ((len - stringLen) / 2); i++)
            {
                centerString = aCh + centerString;
            }
            // The length is read again after left padding, so the right loop fills exactly up to
            // len and takes up any odd remainder.
            stringLen = centerString.Length;

            for (int i = 1; i <= len - stringLen; i++)
            {
                centerString = centerString + aCh;
            }
            return centerString;
        }

        /// <summary>
        /// 右对齐
        /// </summary>
        /// <param name="str"></param>
        /// <param name="len"></param>
        /// <returns></returns>
        public static string StrByRightFormat(this string str, int len, string FillString = " ")
        {
            // Null or empty input returns "" instead of a row of fill characters. Width is the
            // Encoding.Default byte count, and each missing byte adds one whole FillString on the
            // left: "12" with len 5 gives "   12", while a two-character FillString would add six
            // characters. Text at or over len goes to CutString.
            if (str == null || str == "")
            {
                return "";
            }
            int toLen = 0;
            string returnStr = "";
            returnStr = str;
            toLen = Encoding.Default.GetByteCount(str);
            if (toLen >= len)
            {
                return PosPub.CutString(str, len, "");
            }
            for (int i = 0; i < len - toLen; i++)
            {
                returnStr = FillString + returnStr;
            }
            return returnStr;

        }

        /// <summary>
        /// 按长度截取字符串（汉字按两个字符计），超长时在末尾附加style
        /// </summary>
        /// <param name="str"></param>
        /// <param name="len"></param>
        /// <param name="style"></param>
        /// <returns></returns>
        public static string CutString(string str, int len, string style)
        {
            // Every character outside \x00-\xff is replaced by "zz" so it counts as two columns;
            // text within len is returned unchanged. Otherwise the width of style is taken from
            // len, the string is shortened one character at a time from the end until it fits, and
            // style is appended. Example "ab中文" (width 6), len 5, style "": "ab中文" measures 6 and
            // "ab中" measures 4, so "ab中" is returned.
            if (Regex.Replace(str, @"[^\x00-\xff]", "zz", RegexOptions.IgnoreCase).Length > len)
            {
                len -= Regex.Replace(style, @"[^\x00-\xff]", "zz", RegexOptions.IgnoreCase).Length;
                // The first pass keeps the full string. If style alone is wider than len, the loop
                // runs down to the empty string and only style is returned.
                for (int i = str.Length; i >= 0; i--)
                {
                    str = str.Substring(0, i);
                    if (Regex.Replace(str, @"[^\x00-\xff]", "zz", RegexOptions.IgnoreCase).Length <= len)
                    {
                        break;
                    }
                }
                return str + style;
            }
            return str;
        }

        /// <summary>
        /// 左对齐
        /// </summary>
        /// <param name="str"></param>
        /// <param name="len"></param>
        /// <returns></returns>
        public static string StrByLeftFormat(this string str, int len)
        {
            // Null returns "", but an empty string is padded to len spaces, unlike
            // StrByRightFormat. Width is the Encoding.Default byte count and spaces are added on
            // the right, so "ab" with len 4 gives "ab  "; text at or over len goes to CutString.
            int toLen;
            string returnStr = str;
            if (str == null)
            {
                return "";
            }
            toLen = Encoding.Default.GetByteCount(str);
            if (toLen >= len)
            {
                return PosPub.CutString(str, len, "");
            }
            for (int i = 0; i < len - toLen; i++)
            {
                returnStr = returnStr + " ";
            }
            return returnStr;
        }

        /// <summary>
        /// Maps an ASCII digit '0'–'9' to its capital numeral character; any other character gives
        /// "".
        /// </summary>
        public static string CharToCapital(char moneyBit)
        {
            string charstr = "";
            switch (moneyBit)
            {
                case '0':
                    charstr = "零";
                    break;
                case '1':
                    charstr = "壹";
                    break;
                case '2':
                    charstr = "贰";
                    break;
                case '3':
                    charstr = "叁";
                    break;
                case '4':
                    charstr = "肆";
                    break;
                case '5':
                    charstr = "伍";
                    break;
                case '6':
                    charstr = "陆";
                    break;
                case '7':
                    charstr = "柒";
                    break;
                case '8':
                    charstr = "捌";
                    break;
                case '9':
                    charstr = "玖";
                    break;
                default:
                    charstr = "";
                    break;
            }
            return charstr;
        }

        /// <summary>
        /// Maps a digit's place, counted from 1 at the units digit, to its unit word. The 拾/佰/仟
        /// cycle repeats inside each group of four, with 元 at 1, 万 at 5 and 13, and 亿 at 9. Places
        /// above 13, and zero or negative places, give "".
        /// </summary>
        public static string BitCalled(int nBit)
        {
            string bitstr = "";
            switch (nBit)
            {
                case 1:
                    bitstr = "元";
                    break;
                case 2:
                    bitstr = "拾";
                    break;
                case 3:
                    bitstr = "佰";
                    break;
                case 4:
                    bitstr = "仟";
                    break;
                case 5:
                    bitstr = "万";
                    break;
                case 6:
                    bitstr = "拾";
                    break;
                case 7:
                    bitstr = "佰";
                    break;
                case 8:
                    bitstr = "仟";
                    break;
                case 9:
                    bitstr = "亿";
                    break;
                case 10:
                    bitstr = "拾";
                    break;
                case 11:
                    bitstr = "佰";
                    break;
                case 12:
                    bitstr = "仟";
                    break;
                case 13:
                    bitstr = "万";
                    break;
                default:
                    bitstr = "";
                    break;
            }
            return bitstr;
        }

        /// <summary>
        /// 把小写的金额转为大写的金额字符串型式（仅整数部分）
        /// 小数位只是4舍5入
        /// 如：GetIntegerMoney(1234.59) = "壹仟贰佰叁拾肆元"
        /// </summary>
        /// <param name="littleMoney"></param>
        /// <returns></returns>
        public static string GetIntegerMoney(decimal littleMoney)
        {
            // Walks the integer digits from right to left, with bitCount as the place. A non-zero
            // digit adds its capital numeral and its BitCalled unit in front. A zero adds only a
            // group unit (元, 万 or 亿 at places 1, 5 and 9) and, when the digit just below it was
            // non-zero, one 零. Example 1005: "伍元", then place 2 gives "零伍元", place 3 adds nothing,
            // and place 4 gives "壹仟零伍元". Likewise 100000 gives "壹拾万元".
            string bigMoney = "";
            string beforeDin = "";
            string bigMoneyGetted = "";


            int bitCount;
            int i;
            string thisChar = "";
            bool haveGetNotZero = false;
            string returnChar = "";
            haveGetNotZero = false;
            bitCount = 0;
            returnChar = "";

            // "0.00" rounds to two decimals first, so 9.999 becomes "10.00" and is spelled as 10.
            // The last three characters (the point and two digits) are then dropped, leaving the
            // integer digits.
            bigMoney = littleMoney.ToString("0.00");
            beforeDin = bigMoney.Substring(0, bigMoney.Length - 3);
            for (i = beforeDin.Length - 1; i >= 0; i--)
            {
                bitCount++;
                if (beforeDin[i] == '0')
                {
                    thisChar = "";
                    switch (bitCount)
                    {
                        case 1:
                            thisChar = "元";
                            break;
                        case 5:
                            thisChar = "万";
                            break;
                        case 9:
                            thisChar = "亿";
                            break;
                        default:
                            break;
                    }

                    // haveGetNotZero is true only when the next lower digit was non-zero, so a
                    // single "零" is added at the start of each run of zeros between digits.
                    if (haveGetNotZero && (bitCount != 1))
                    {
                        thisChar = thisChar + "零";
                    }
                    bigMoneyGetted = thisChar + bigMoneyGetted;
                    haveGetNotZero = false;
                }
                else
                {
                    bigMoneyGetted = CharToCapital(beforeDin[i]) + BitCalled(bitCount) + bigMoneyGetted;
                    haveGetNotZero = true;
                }
            }

            // Zero needs its own case because the loop alone gives just "元" for "0".
            if (beforeDin == "0")
            {
                returnChar = "零元";
            }
            else
            {
                returnChar = bigMoneyGetted;
            }
            return returnChar;
        }

        /// <summary>
        /// 获得小数部分转换为大写格式
        /// </summary>
        /// <param name="littleMoney"></param>
        /// <returns></returns>
        public static string GetChangMoney(decimal littleMoney)
        {
            // Reads the two digits after the point in the "0.00" text: index 1 is the 角 digit and
            // index 2 the 分 digit. For example, 12.35 gives "叁角伍分", 12.30 gives "叁角", 12.05 gives
            // "零角伍分" and 12.00 gives "".
            string bigMoney = "";
            bigMoney = littleMoney.ToString("0.00");
            string haveMoney = "";
            haveMoney = bigMoney.Substring(bigMoney.Length - 3, 3);
            string retString = "";
            if (haveMoney[1] != '0')
            {
                if (haveMoney[2] != '0')
                {
                    retString = CharToCapital(haveMoney[1]) + "角" + CharToCapital(haveMoney[2]) + "分";
                }
                else
                {
                    retString = CharToCapital(haveMoney[1]) + "角";
                }
            }
            else if (haveMoney[2] != '0')
            {
                retString = "零角" + CharToCapital(haveMoney[2]) + "分";
            }

            return retString;

        }

        /// <summary>
        /// Strips trailing zeros, then a bare trailing point, but only when the text contains a
        /// '.', so "100" stays "100". Examples: "12.500" gives "12.5", and "3.00" gives "3." and
        /// then "3".
        /// </summary>
        public static string CutCurrStrZero(string aCurrStr)
        {
            if (aCurrStr.IndexOf('.') == -1)
            {
                return aCurrStr;
            }
            string tmpStr = aCurrStr;
            int i;
            while (true)
            {
                i = tmpStr.Length - 1;
                if (i < 0 || tmpStr[i] != '0')
                    break;

                tmpStr = tmpStr.Substring(0, i);
            }

            i = tmpStr.Length - 1;

            if ((i >= 0) && (tmpStr[i] == '.'))
            {
                tmpStr = tmpStr.Substring(0, i);
            }
            return tmpStr;
        }

        /// <summary>
        /// 是否可录入，仅能输入0-9 a-z A-Z
        /// </summary>
        /// <param name="mids"></param>
        /// <returns></returns>
        public static bool CanLuru(string mids)
        {
            // Returns false at the first character outside a–z, 0–9 and A–Z; an empty string
            // returns true.
            string Legalstr = mids;
            for (int i = 0; i < Legalstr.Length; i++)
            {
                char c = Legalstr[i];
                // The nested tests reach false only when the character is in none of the three
                // ranges.
                if ((c < 'a') || (c > 'z'))
                {
                    if ((c < '0') || (c > '9'))
                    {
                        if ((c < 'A') || (c > 'Z'))
                        {
                            return false;
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// 解压文件
        /// </summary>
        /// <param name="zipFilePath">待解压的文件路径</param>
        /// <param name="targetDirectory">解压目标文件夹</param>
        /// <param name="overWrite">是否覆盖已存在的文件</param>
        /// <param name="toRoot">文件是否直接解压到根目录。若文件含有文件夹，采用折叠方式解压。true 折叠方式，false展开方式</param>
        /// <returns>解压失败返回false</returns>
        public static bool UnZip(string zipFilePath, string targetDirectory, bool overWrite = true, bool toRoot = true)
        {
            // Folder creation and the trailing backslash come before the try, so a failure there
            // throws instead of returning false. The backslash lets the target be joined to entry
            // paths by plain concatenation.
            _log.Info("zipFilePath=" + zipFilePath + " targetDirectory=" + targetDirectory);
            if (!Directory.Exists(targetDirectory))
            {
                Directory.CreateDirectory(targetDirectory);
            }
            if (!targetDirectory.EndsWith("\\"))
            {
                targetDirectory = targetDirectory + "\\";
            }
            try
            {
                // Each entry's resolved path must start with this full target path. Entries whose
                // names lead out of it, for example through ".." segments, are logged and skipped.
                string baseFullPath = Path.GetFullPath(targetDirectory);
                using (ZipInputStream s = new ZipInputStream(File.OpenRead(zipFilePath)))
                {

                    ZipEntry theEntry;
                    while ((theEntry = s.GetNextEntry()) != null)
                    {
                        string directoryName = "";
                        string fileName = "";
                        string FileNameWithPath = theEntry.Name; //获取含路径文件名
                        fileName = Path.GetFileName(FileNameWithPath);  //获取文件名
                        // With toRoot true the entry's folder part is dropped, so every file lands
                        // directly in the target. Files with the same name from different folders
                        // then collide: the later one replaces the earlier when overWrite is true,
                        // and otherwise the first is kept.
                        if (!string.IsNullOrEmpty(FileNameWithPath) && !toRoot) //文件含有路径
                        {
                            directoryName = Path.GetDirectoryName(FileNameWithPath) + "\\";
                        }
                        // Folder entries have an empty file name and are skipped; their folders
                        // are created only when a file inside them is written.
                        if (!string.IsNullOrEmpty(fileName))
                        {
                            string entryFullPath = Path.GetFullPath(targetDirectory + directoryName + fileName);
                            if (!entryFullPath.StartsWith(baseFullPath, StringComparison.OrdinalIgnoreCase))
                            {
                                _log.Error("解压文件跳过，路径超出目标文件夹：" + FileNameWithPath);
                                continue;
                            }
                            _log.Info(" directoryName=" + directoryName + " fileName=" + fileName);
                            if (!Directory.Exists(targetDirectory + directoryName))
                            {
                                Directory.CreateDirectory(targetDirectory + directoryName);
                            }
                            // The condition equals "overWrite or the file does not exist". The
                            // data of a skipped entry is passed over by the next GetNextEntry
                            // call.
                            if ((File.Exists(targetDirectory + directoryName + fileName) && overWrite)
                              || (!File.Exists(targetDirectory + directoryName + fileName)))
                            {
                                using (FileStream streamWriter = File.Create(targetDirectory + directoryName + fileName))
                                {

                                    int size = 2048;
                                    byte[] data = new byte[size];
                                    while (true)
                                    {
                                        // Read returns 0 at the end of the current entry's data,
                                        // not at the end of the archive.
                                        size = s.Read(data, 0, data.Length);
                                        if (size > 0)
                                        {
                                            streamWriter.Write(data, 0, size);
                                        }
                                        else
                                        {
                                            break;
                                        }
                                    }
                                    streamWriter.Close();
                                }
                            }                            
                        }
                    };
                    return true;
                }
            }
            catch (Exception ex)
            {
                // A failure part-way through the archive is only logged; files already written
                // stay in place and the method returns false.
                _log.Error("解压文件失败：" + ex.Message);
            }
            return false;
        }

        /// <summary>
        /// The default source is the Log folder under the current directory and the default file
        /// name is "test.log". Both branches leave sourcepath ending in a backslash so it can be
        /// joined with fileName. Without zippath the archive goes to a zip subfolder of the source;
        /// otherwise zippath is treated as a folder and "&lt;fileName&gt;.zip" is created inside
        /// it. The archive holds one entry named fileName, carrying the source file's last-write
        /// time and length.
        /// </summary>
        public static string ZipFile(string sourcepath, string fileName, string zippath = null)
        {
            if (string.IsNullOrEmpty(sourcepath))
            {
                sourcepath = Path.Combine(Directory.GetCurrentDirectory(), "Log") + "\\";
            }
            else
            {
                sourcepath = sourcepath + "\\";
            }
            if (string.IsNullOrEmpty(fileName))
            {
                fileName = "test.log";
            }

            string zipFileName = fileName;
            if (string.IsNullOrEmpty(zippath))
            {
                zippath = sourcepath + "\\" + "zip" + "\\" + fileName + ".zip";
                if (!Directory.Exists(sourcepath + "zip\\"))
                {
                    Directory.CreateDirectory(sourcepath + "zip\\");
                }
            }
            else
            {
                if (!Directory.Exists(zippath + "\\"))
                {
                    Directory.CreateDirectory(zippath + "\\");
                }
                zippath = zippath + "\\" + fileName + ".zip";
            }
            _log.Info("压缩文件路径:" + zippath);
            try
            {
                using (FileStream ZipFile = File.Create(zippath))
                {
                    using (var s = new ZipOutputStream(ZipFile))
                    {
                        FileInfo fi = new FileInfo(sourcepath + fileName);
                        ZipEntry entry = new ZipEntry(zipFileName);
                        entry.DateTime = fi.LastWriteTime;
                        entry.Size = fi.Length;
                        s.PutNextEntry(entry);
                        var buffer = new byte[4096];
                        using (FileStream streamReader = File.OpenRead(sourcepath + fileName))
                        {
                            StreamUtils.Copy(streamReader, s, buffer);
                        }
                        s.CloseEntry();

                        // The zip stream leaves the FileStream open so the outer using disposes of
                        // it. Finish writes the archive's closing directory before the zip stream
                        // is closed.
                        s.IsStreamOwner = false;
                        s.Finish();
                        s.Close();
                        
                        _log.Info("zipFile创建文件完成");
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are only logged, and the computed path is returned even when no archive
                // was written.
                _log.Error("zipFile创建文件异常。", ex);
            }
            _log.Info("返回压缩文件路径:" + zippath);
            return zippath;
        }

        /// <summary>
        /// 删除文件夹及其内容
        /// </summary>
        /// <param name="dir"></param>
        public static void DeleteFolder(string dir)
        {
            // Removes everything inside dir but leaves dir itself. A missing dir does nothing, and
            // any entry that fails to delete is left behind without notice.
            if (Directory.Exists(dir))
            {
                //删除文件
                foreach (string d in Directory.GetFileSystemEntries(dir))
                {
                    if (File.Exists(d))
                    {
                        try
                        {
                            FileInfo fileInfo = new FileInfo(d);
                            // Attributes.ToString() lists flag names such as "ReadOnly, Archive".
                            // The flag is cleared because File.Delete fails on read-only files;
                            // setting Normal also clears every other attribute.
                            if (fileInfo.Attributes.ToString().IndexOf("ReadOnly") != -1)
                                fileInfo.Attributes = FileAttributes.Normal;
                            File.Delete(d);
                        }
                        catch { }
                    }
                    else
                    {
                        try
                        {
                            DirectoryInfo d1 = new DirectoryInfo(d);
                            // The recursion happens whenever the subfolder holds files or other
                            // folders, so it is empty by the time Directory.Delete runs.
                            if (d1.GetFileSystemInfos().Length != 0)
                            {
                                DeleteFolder(d1.FullName);////递归删除子文件夹
                            }
                            Directory.Delete(d);
                        }
                        catch
                        { }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the MD5 of the file's bytes as 32 lowercase hex characters, two per byte. The
        /// file must already exist (FileMode.Open), and any failure is rethrown as a plain
        /// Exception that carries only the original message.
        /// </summary>
        public static string GetMd5HashFromFile(string fileName)
        {
            try
            {
                FileStream file = new FileStream(fileName, FileMode.Open);
                System.Security.Cryptography.MD5 md5 = new System.Security.Cryptography.MD5CryptoServiceProvider();
                byte[] retVal = md5.ComputeHash(file);
                file.Close();

                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < retVal.Length; i++)
                {
                    sb.Append(retVal[i].ToString("x2"));
                }
                return sb.ToString();
            }
            catch (Exception ex)
            {
                throw new Exception("GetMD5HashFromFile() fail,error:" + ex.Message);
            }
        }

        /// <summary>
        /// 是否整数
        /// </summary>
        /// <param name="numStr"></param>
        /// <param name="maxValue">最大值</param>
        /// <returns></returns>
        public static bool IsInteger(string numStr, long maxValue = 0)
        {
            if (numStr == null)
                return false;
            double num;
            // The text is parsed as a double, so "12.5" or "1e3" is also accepted even though the
            // method is named IsInteger. The weighing dialog's integer-type box relies on this to
            // take a decimal weight such as "1.25".
            if (!double.TryParse(numStr, out num))
            {
                return false;
            }
            // A maxValue of zero or less means no limit. Otherwise the value must be strictly
            // below it, so "10" with maxValue 10 fails and "9.5" passes.
            if (maxValue <= 0 || !(num >= maxValue))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 是否合法的小数
        /// </summary>
        /// <param name="sDec">小数内容</param>
        /// <param name="sDecimalPlaces">小数的位数</param>
        /// <param name="maxValue">最大值</param>
        /// <param name="isNegative">负数可否</param>
        /// <returns></returns>
        public static bool IsDecimal(string sDec, int sDecimalPlaces, decimal maxValue = 0, bool isNegative = false)
        {
            // A '+' is allowed only as the first character. With isNegative, a '-' is allowed only
            // first and a lone "-" is accepted before any digit is typed; without isNegative, any
            // '-' fails. The text must then parse as a decimal, be under maxValue when maxValue is
            // positive, and have at most sDecimalPlaces digits after the last point. For example,
            // "12.345" with 2 places fails, "12.34" passes, and "12" passes with no point.
            if (sDec.IndexOf('+') > 0)
            {
                return false;
            }

            if (isNegative)
            {
                if (sDec.IndexOf('-') > 0)
                {
                    return false;
                }

                if ("-".Equals(sDec))
                {
                    return true;
                }
            }
            else if (sDec.IndexOf("-") >= 0)
            {
                return false;
            }

            decimal decVal;
            if (decimal.TryParse(sDec, out decVal))
            {
                if (maxValue > 0 && decVal >= maxValue)
                {
                    return false;
                }

                int pointIndex = sDec.LastIndexOf('.');
                if (pointIndex != -1)
                {
                    if ((sDec.Length - (pointIndex + 1)) <= sDecimalPlaces)
                    {

                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Reverses base64-encoded gzip text: it decodes the base64, decompresses the gzip data in
        /// memory, then reads the bytes as UTF-8. Bad base64 or bad gzip data throws to the caller.
        /// </summary>
        public static string UnZip(string value)
        {
            //Transform string into byte[]  
            byte[] byteArray = Convert.FromBase64String(value);

            byte[] bytes;
            using (MemoryStream tempStream = new MemoryStream())
            {
                using (MemoryStream ms = new MemoryStream(byteArray))
                {
                    using (GZipStream zipStream = new GZipStream(ms, CompressionMode.Decompress))
                    {
                        zipStream.CopyTo(tempStream);
                        bytes = tempStream.ToArray();
                    }
                }
            }

            return Encoding.UTF8.GetString(bytes);
        }


        /// <summary>
        /// 获取分辨率x
        /// </summary>
        /// <returns></returns>
        public static double GetDpiX()
        {
            // A Graphics made from a zero window handle is bound to the whole screen, so this
            // gives the screen's horizontal DPI, such as 96 at 100% scaling.
            using (var graphics = Graphics.FromHwnd(IntPtr.Zero))
            {
                return graphics.DpiX;
            }
        }

        /// <summary>
        /// 获取分辨率Y
        /// </summary>
        /// <returns></returns>
        public static double GetDpiY()
        {
            // Same as GetDpiX, for the vertical resolution.
            using (var graphics = Graphics.FromHwnd(IntPtr.Zero))
            {
                return graphics.DpiY;
            }
        }

        /// <summary>
        /// *1 是否是数字
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static bool IsNumeric(string value)
        {
            // Every part of the pattern is optional: a leading '-', digits, at most one '.', then
            // digits. So "12.5" and "-3" match, "1e3" and "+1" do not, and "", "-", "." and "-."
            // also match.
            return System.Text.RegularExpressions.Regex.IsMatch(value, @"^[-]?\d*[.]?\d*$");
        }

        public static bool IsIP(string ip)
        {
            string errorMsg = string.Empty;
            // Matches four dot-separated octets from 0 to 255; the first alternative \d{1,2} also
            // allows a leading zero such as "01". The input is trimmed before matching, and
            // errorMsg only decides the false result.
            Regex reg = new Regex(@"^(\d{1,2}|1\d\d|2[0-4]\d|25[0-5])\." +
                @"(\d{1,2}|1\d\d|2[0-4]\d|25[0-5])\." +
                @"(\d{1,2}|1\d\d|2[0-4]\d|25[0-5])\." +
                @"(\d{1,2}|1\d\d|2[0-4]\d|25[0-5])$");
            if (string.IsNullOrEmpty(ip))
            {
                errorMsg = "IP地址不能为空";
            }
            else if (!reg.IsMatch(ip.Trim()))
            {
                errorMsg = "请输入正确的IP地址";
            }
            if (!string.IsNullOrEmpty(errorMsg))
            {
                return false;
            }
            return true;
        }
    }
}
