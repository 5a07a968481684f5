/*
 * Keeps a key=value configuration file in memory as an ordered list of sections, each holding an
 * ordered list of key/value pairs. The constructor reads the file through FileIO.FileRead, skips
 * blank and '#' lines, starts a new section at each bracketed header, and places pairs that come
 * before any header in one unnamed section. Lookups scan linearly and take the first match. Every
 * SetValue changes memory and then rewrites the whole file from GetLines, so the saved file holds
 * only headers and pairs. Pairs and sections keep a reference to the IniFile so they parse and
 * print with its current Separator.
 */
using System;
using System.Collections.Generic;

namespace belbebex.wpos.App.Components.ComSerialPort
{
    public class IniFile
    {
        /// <summary>
        /// Order here is file order and save order; two headers with the same name give two
        /// entries, and lookups only ever reach the first.
        /// </summary>
        private List<Section> sectionList = new List<Section>();
        /// <summary>
        /// Used for the initial load and for every later save.
        /// </summary>
        public String strFilePath;
        /// <summary>
        /// Read each time a Pair parses or prints, so changing it after loading changes how the
        /// file is written back.
        /// </summary>
        public String Separator = "=";
        /// <summary>
        /// One header name, null for the leading unnamed section, plus its pairs in file order.
        /// </summary>
        public class Section
        {
            IniFile parentIniFile;
            String strSectionName;
            List<Pair> pairList = new List<Pair>();

            public class Pair
            {
                IniFile parentIniFile;
                String key;
                String val;

                public String Key
                {
                    get { return key; }
                    set { key = value; }
                }

                public String Value
                {
                    get { return val; }
                    set { val = value; }
                }

                public Pair(IniFile parent)
                {
                    parentIniFile = parent;
                }

                /// <summary>
                /// Splits at the first separator and trims both sides: "port = COM3=x" gives key
                /// "port" and value "COM3=x". A line without a separator returns false and leaves
                /// the pair empty.
                /// </summary>
                public Boolean Init(String strLine)
                {
                    //strLine 不包含换行符
                    int idx = strLine.IndexOf(parentIniFile.Separator);
                    if (idx == -1)
                    {
                        return false;
                    }
                    key = strLine.Substring(0, idx).Trim();
                    val = strLine.Substring(idx + parentIniFile.Separator.Length).Trim();
                    return true;
                }

                /// <summary>
                /// Null parts print as empty text and no spaces are added, so key "baud" with value
                /// "9600" becomes "baud=9600" whatever spacing the file had.
                /// </summary>
                public String GetLine()
                {
                    //生成的LINE不包含换行符
                    String line = "";
                    if (key != null)
                    {
                        line += key;
                    }
                    line += parentIniFile.Separator;
                    if (val != null)
                    {
                        line += val;
                    }
                    return line;
                }
            }

            public Section(IniFile parent)
            {
                parentIniFile = parent;
            }

            public Section(IniFile parent,String sectionName)
            {
                parentIniFile = parent;
                strSectionName = sectionName;
            }

            public String SectionName
            {
                get { return strSectionName; }
                set { strSectionName = value; }
            }

            /// <summary>
            /// Only trailing whitespace is trimmed, so "[COM] " gives "COM", while " [COM]" fails
            /// StartsWith and is treated as a pair line. The text inside the brackets is returned
            /// untrimmed.
            /// </summary>
            public static String IsSectionName(String line)
            {
                //line 不包含换行符
                String tempLine = line.TrimEnd();

                if (tempLine.StartsWith("[") && tempLine.EndsWith("]"))
                {
                    return tempLine.Substring(1, tempLine.Length - 2);
                }
                return null;
            }

            /// <summary>
            /// Lines are appended even when the key already exists, so duplicate keys remain and
            /// GetValue sees the first.
            /// </summary>
            public Boolean ParseLine(String line)
            {
                //line 不包含换行符
                Pair p = new Pair(parentIniFile); ;
                if (!p.Init(line))
                {
                    return false;
                }
                pairList.Add(p);
                return true;
            }

            public List<String> GetLines()
            {
                List<String> lines = new List<string>();
                // The unnamed leading section writes no header, so its pairs stay at the top of
                // the saved file.
                if (strSectionName != null)
                {
                    lines.Add("[" + strSectionName + "]");
                }
                foreach (Pair pair in pairList)
                {
                    lines.Add(pair.GetLine());
                }
                return lines;
            }

            /// <summary>
            /// Case-sensitive exact comparison; returns null when the key is absent, which a caller
            /// cannot tell apart from a stored null value.
            /// </summary>
            public String GetValue(String key)
            {
                foreach (Pair p in pairList)
                {
                    if (p.Key == key)
                    {
                        return p.Value;
                    }
                }
                return null;
            }

            /// <summary>
            /// Updates the first matching pair in place, otherwise appends a new pair at the end of
            /// this section.
            /// </summary>
            public void SetValue(String key, String val)
            {
                foreach (Pair p in pairList)
                {
                    if (p.Key == key)
                    {
                        p.Value = val;
                        return;
                    }
                }
                //not found
                Pair pair = new Pair(parentIniFile);
                pair.Key = key;
                pair.Value = val;
                pairList.Add(pair);
                return;
            }

        }

        /// <summary>
        /// A missing or unreadable file leaves the section list empty, but the path is kept, so a
        /// later SetValue creates the file.
        /// </summary>
        public IniFile(String filePath)
        {
            strFilePath = filePath;
            List<String> lines = FileIO.FileRead(filePath);
            if (lines == null)
            {
                return;
            }
            Section section = null;//default not set
            foreach (String line in lines)
            {
                //null empty comment
                if (line == null || line.Trim() == "" || line[0] == '#')
                {
                    continue;
                }
                String tmpSecName = Section.IsSectionName(line);
                if (tmpSecName != null)
                {
                    section = new Section(this, tmpSecName);
                    sectionList.Add(section);
                }
                else
                {
                    // Created lazily, so a file that starts with a header gets no unnamed section.
                    if (section == null)
                    {
                        section = new Section(this);
                        sectionList.Add(section);
                    }
                    // The result is ignored, so lines without a separator are dropped silently and
                    // vanish on the next save.
                    section.ParseLine(line);
                }
            }
        }

        /// <summary>
        /// Passing null matches the unnamed leading section, whose name is null.
        /// </summary>
        public Boolean ContainSection(String sectionName)
        {
            foreach (Section section in sectionList)
            {
                if (section.SectionName == sectionName)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Searches only the first section with that name; a key that appears only under a later
        /// duplicate header is not found.
        /// </summary>
        public String GetValue(String section, String key)
        {
            foreach (Section sec in sectionList)
            {
                if (sec.SectionName == section)
                {
                    return sec.GetValue(key);
                }
            }
            return null;
        }

        /// <summary>
        /// Saves after every call and ignores the save result. An unknown section is added at the
        /// end of the file.
        /// </summary>
        public void SetValue(String section, String key, String value)
        {
            foreach (Section sec in sectionList)
            {
                if (sec.SectionName == section)
                {
                    sec.SetValue(key, value);
                    SaveToFile();
                    return;
                }
            }
            //not found
            Section newSection = new Section(this,section);
            newSection.SetValue(key, value);
            sectionList.Add(newSection);
            SaveToFile();
            return;
        }

        public List<String> GetLines()
        {
            List<String> lines = new List<String>();
            List<String> secLines = null;
            foreach (Section sec in sectionList)
            {
                secLines = sec.GetLines();
                lines.AddRange(secLines);
            }
            return lines;
        }

        /// <summary>
        /// Overwrites the file with the current headers and pairs, in list order.
        /// </summary>
        public Boolean SaveToFile()
        {
            return FileIO.FileWriteStrings(strFilePath, GetLines());
        }

    }
}
