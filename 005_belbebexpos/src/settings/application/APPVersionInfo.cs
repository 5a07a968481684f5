/*
 * Parses a dotted version string into Major, Minor and Build, and compares versions by folding the
 * three parts into one number, Build + Minor×100 + Major×10000. Equals and GetHashCode use the
 * same folded number, so two instances are equal exactly when Compare returns 0.
 */
using System;

namespace belbebex.pos.settings.application
{
    [Serializable]
    public class APPVersionInfo
    {
        public const char Joint = '.';
        private static readonly log4net.ILog _log = log4net.LogManager.GetLogger(typeof(APPVersionInfo));

        /// <summary>
        /// APP版本信息
        /// </summary>
        /// <param name="version">1.1.2.0</param>
        public APPVersionInfo(string version)
        {
            try
            {
                var strVersions = version.Split(Joint);
                this.Major = int.Parse(strVersions[0]);
                this.Minor = int.Parse(strVersions[1]);
                this.Build = int.Parse(strVersions[2]);
            }
            catch (Exception ex)
            {
                _log.Error("生成APPVersionInfo【" + version + "】时错误：", ex);
            }
        }
        /// <summary>
        /// A版本 比较 B版本
        /// 返回：1 A版本比B版本小 0 两个版本相同  -1 A版本比B版本大
        /// </summary>
        /// <param name="versionA"></param>
        /// <param name="versionB"></param>
        /// <returns></returns>
        public static int Compare(APPVersionInfo versionA, APPVersionInfo versionB)
        {
            // For 1.1.2 this gives 2 + 100 + 10000 = 10102; the ordering holds only while Minor
            // and Build stay below 100.
            long intA = versionA.Build + (versionA.Minor * 100) + (versionA.Major * 10000);
            long intB = versionB.Build + (versionB.Minor * 100) + (versionB.Major * 10000);
            if (intA < intB)
            {
                return 1;
            }
            else if (intA == intB)
            {
                return 0;
            }
            else
            {
                return -1;
            }
        }
        
        public int Major { get; set; }
        public int Minor { get; set; }
        public int Build { get; set; }

        public override string ToString()
        {
            var str = new System.Text.StringBuilder();
            str.Append(this.Major);
            str.Append(Joint);
            str.Append(Minor);
            str.Append(Joint);
            str.Append(Build);
            str.Append(Joint);
            return str.ToString();
        }
        public override bool Equals(object obj)
        {
            if (obj == null || !(obj is APPVersionInfo))
            {
                return false;
            }
            if ((obj as APPVersionInfo).GetHashCode() == this.GetHashCode())
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        public override int GetHashCode()
        {
            return this.Build + (this.Minor * 100) + (this.Major * 10000);
        }
    }
}
