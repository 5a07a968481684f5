/*
 * Small static helpers for text files that report failure through return values instead of
 * exceptions: null from FileRead, false from the write and delete methods, and -1 or 0 from
 * GetFileSize. The three writers follow the same sequence: create the parent directory if it is
 * missing, create and close an empty file if it is missing, then open a StreamWriter that either
 * truncates or appends, and close it in finally. FileRead and GetFileSize call IsFileExists first,
 * and IniFile loads through FileRead and saves through FileWriteStrings.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace belbebex.wpos.App.Components.ComSerialPort
{
    public static class FileIO
    {

        /// <summary>
        /// Returns every line without its terminator, or null when the file is absent or any
        /// exception occurs; an empty file gives an empty list, not null.
        /// </summary>
        public static List<String> FileRead(String strFilePath)
        {
            StreamReader reader = null;
            // A missing path returns null here without opening anything, while a path that exists
            // but cannot be opened still ends up in the catch below.
            if (!IsFileExists(strFilePath))
            {
                return null;
            }
            try
            {
                reader = new StreamReader(strFilePath);
                if (reader == null)
                {
                    return null;
                }
                List<String> ret = new List<String>();
                String line;
                // ReadLine yields null only at end of stream, so "a\nb\n" produces ["a", "b"] with
                // no trailing empty entry.
                while ((line = reader.ReadLine()) != null)
                {
                    ret.Add(line);
                }
                return ret;
            }
            catch (Exception e)
            {
                return null;
            }
            finally
            {
                // Runs after the return value is chosen, so the reader is closed on both the
                // success and the failure path.
                if (reader != null)
                    reader.Close();
            }
        }

        /// <summary>
        /// Replaces the whole file with the given lines, each followed by a newline. A null list or
        /// a null entry throws inside the try and returns false before any directory or file is
        /// created.
        /// </summary>
        public static bool FileWriteStrings(String strFilePath, List<String> lines)
        {
            StreamWriter writer = null;
            try
            {
                long length = 0;
                foreach (string str in lines)
                {
                    length += str.Length;
                }
                FileInfo fileInfo = new FileInfo(strFilePath);
                // StreamWriter does not create missing folders, so the directory chain is created
                // first.
                if (!fileInfo.Directory.Exists)
                {
                    fileInfo.Directory.Create();
                }
                if (!fileInfo.Exists)
                {
                    // Create returns an open FileStream; it is closed at once so the StreamWriter
                    // below can open the same path.
                    fileInfo.Create().Close();
                }
                // append=false truncates any existing content.
                writer = new StreamWriter(strFilePath, false);
                foreach (String str in lines)
                {
                    writer.WriteLine(str);
                }
                return true;
            }
            catch (Exception e)
            {
                return false;
            }
            finally
            {
                if (writer != null)
                    writer.Close();
            }
        }

        /// <summary>
        /// Writes text followed by a newline; append picks between adding to the end and replacing
        /// the contents.
        /// </summary>
        public static bool FileWrite(String strFilePath, String text, bool append)
        {
            StreamWriter writer = null;
            try
            {
                FileInfo fileInfo = new FileInfo(strFilePath);
                if (!fileInfo.Directory.Exists)
                {
                    fileInfo.Directory.Create();
                }
                if (!fileInfo.Exists)
                {
                    fileInfo.Create().Close();
                }
                writer = new StreamWriter(strFilePath, append);
                writer.WriteLine(text);
                return true;
            }
            catch (Exception e)
            {
                return false;
            }
            finally
            {
                if (writer != null)
                    writer.Close();
            }
        }

        /// <summary>
        /// Same steps as FileWrite with append fixed to true, so each call adds exactly one line at
        /// the end.
        /// </summary>
        public static bool FileWriteLine(String strFilePath, String line)
        {
            StreamWriter writer = null;
            try
            {
                FileInfo fileInfo = new FileInfo(strFilePath);
                if (!fileInfo.Directory.Exists)
                {
                    fileInfo.Directory.Create();
                }
                if (!fileInfo.Exists)
                {
                    fileInfo.Create().Close();
                }
                writer = new StreamWriter(strFilePath, true);
                writer.WriteLine(line);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                if (writer != null)
                    writer.Close();
            }
        }

        /// <summary>
        /// File.Delete does not throw for a file that does not exist, so a missing file still
        /// returns true; false comes only from exceptions such as an invalid path, denied access or
        /// a file in use.
        /// </summary>
        public static bool FileDelete(String strFilePath)
        {
            bool ret = true;
            try
            {
                File.Delete(strFilePath);
            }
            catch (Exception)
            {
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// Any exception is swallowed, so every failure reads as "does not exist".
        /// </summary>
        public static bool IsFileExists(String strFilePath)
        {
            bool ret = false;
            try
            {
                ret = File.Exists(strFilePath);
            }
            catch (Exception)
            {
                //ignored
            }
            return ret;
        }

        /// <summary>
        /// Returns -1 when the file is missing and the length in bytes otherwise; if FileInfo
        /// throws, the result stays 0, the same as an empty file.
        /// </summary>
        public static int GetFileSize(String strFilePath)
        {
            int ret = 0;
            if (!IsFileExists(strFilePath))
            {
                return -1;
            }
            try
            {
                FileInfo fi = new FileInfo(strFilePath);
                ret = (int)fi.Length;
            }
            catch (Exception)
            {
                //ignored
            }
            return ret;
        }
    }
}
