/*
 * Keyboard-shortcut support. ShortCutUtil is one in-memory shortcut entry. ShortCutList is a list
 * of them, loaded from the UserShortCut table of the cashier database when it is constructed.
 * ShortCutList also provides lookup by name, saving a row back to the database, mapping key text
 * to key codes, checking a key against other commands in the same id group, and reading the Caps
 * Lock state. Saving writes only to the database, so a ShortCutList built earlier keeps its old
 * entries until a new list is constructed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using belbebex.pos.model.cashierdb;
using belbebex.wpos.App.Components.PosTrade;
using System.Runtime.Remoting.Contexts;
using belbebex.pos.utils;
using belbebex.pos.model.cashierdb.table;
using log4net;
using System.Windows.Forms;

namespace belbebex.wpos.App.Components
{
    //创建一个快捷的实体
    public class ShortCutUtil
    {
        /// <summary>
        /// Filled from the database id through Convert.ToInt16. The id ranges in CheckShortCut
        /// depend on this number.
        /// </summary>
        private int id;

        /// <summary>
        /// id
        /// </summary>
        public int Id
        {
            get { return id; }
            set { id = value; }
        }

        private string name;
        /// <summary>
        /// 命令名称
        /// </summary>
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        private string cutName;
        /// <summary>
        /// 快捷键命令名称
        /// </summary>
        public string CutName
        {
            get { return cutName; }
            set { cutName = value; }
        }

        private Keys baseKey;
        /// <summary>
        /// 组合键
        /// </summary>
        public Keys BaseKey
        {
            get { return baseKey; }
            set { baseKey = value; }
        }

        /// <summary>
        /// Defaults to true, but conversion from a database row replaces it with the stored value,
        /// or false when that value is null.
        /// </summary>
        private bool isBaseKey = true;
        /// <summary>
        /// 是否设置过组合键
        /// </summary>
        public bool IsBaseKey
        {
            get { return isBaseKey; }
            set { isBaseKey = value; }
        }

        private int keyValue;
        /// <summary>
        /// 按键值
        /// </summary>
        public int KeyValue
        {
            get { return keyValue; }
            set { keyValue = value; }
        }

        private Keys keyCode;
        /// <summary>
        /// 按键名称
        /// </summary>
        public Keys KeyCode
        {
            get { return keyCode; }
            set { keyCode = value; }
        }

        private string keyString;
        /// <summary>
        /// 按键名称（显示给用户）
        /// </summary>
        public string KeyString
        {
            get { return keyString; }
            set { keyString = value; }
        }


        private DateTime create_at;
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime Create_at
        {
            get { return create_at; }
            set { create_at = value; }
        }

        /// <summary>
        /// Matching ignores case: "shift" gives Shift and "control" gives Control. Any other text,
        /// such as "alt" or an unknown word, gives Alt. A null name throws at ToLower.
        /// </summary>
        public Keys GetBaseKey(string basekeyName)
        {
            if (basekeyName.ToLower().Equals("shift"))
            {
                return Keys.Shift;
            }
            else if (basekeyName.ToLower().Equals("control"))
            {
                return Keys.Control;
            }
            else
            {
                return Keys.Alt;
            }
        }
    }

    public class ShortCutList : List<ShortCutUtil>
    {
        private static readonly log4net.ILog _log = log4net.LogManager.GetLogger(typeof(ShortCutList));

        /// <summary>
        /// Fills a 256-byte array with one state byte per virtual key. CapsLockStatus reads this.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "GetKeyboardState")]
        public static extern int GetKeyboardState(byte[] pbKeyState);
        /// <summary>
        /// Returns the first entry whose Name matches, or null if none does. This is the same
        /// lookup as GetShortCutUtilByName.
        /// </summary>
        public ShortCutUtil GetTargetShortCut(string shortCutName)
        {
            return this.FirstOrDefault(item => item.Name == shortCutName);
        }
        /// <summary>
        /// Loads and converts the rows before the list exists. If the database read fails, the list
        /// starts empty. A row that fails conversion makes the constructor throw.
        /// </summary>
        public ShortCutList()
            : base(ConvertUserShortCutToShortCutUtil(GetUserShortCutList()))
        {
        }
        private static List<UserShortCut> GetUserShortCutList()
        {
            List<UserShortCut> list = new List<UserShortCut>();
            try
            {
                using (var conn = ReadAllOpt.GetConnectionNew(0))
                {
                    using (CashierDataContext cashierDB = new CashierDataContext(conn))
                    {
                        if (cashierDB.Connection.State == System.Data.ConnectionState.Closed)
                        {
                            cashierDB.Connection.Open();
                        }
                        // Only rows whose id is not null are loaded.
                        list = cashierDB.UserShortCut.Where(oo => oo.id != null).ToList();
                    }
                }
            }
            catch (Exception ex)
            {
                // The failure is logged and an empty list is returned, so callers never receive
                // null.
                _log.Error("GetUserShortCutList出错。", ex);
            }
            return list;
        }

        /// <summary>
        /// 保存用户快捷键
        /// </summary>
        /// <returns></returns>
        public bool SaveUserShortCut(UserShortCut shortcut)
        {
            bool result = false;
            // Holds the shared database lock, which serializes this write with other code that
            // takes ReadAllOpt._dbLock. The read in GetUserShortCutList takes no lock.
            lock (ReadAllOpt._dbLock)
            {
                try
                {
                    using (var conn = ReadAllOpt.GetConnectionNew(0))
                    {
                        using (CashierDataContext cashierDB = new CashierDataContext(conn))
                        {
                            if (cashierDB.Connection.State == System.Data.ConnectionState.Closed)
                            {
                                cashierDB.Connection.Open();
                            }
                            var tmpCount = cashierDB.UserShortCut.Where(oo => oo.keyString == shortcut.keyString).Count();
                            // The existing row is found by name, not by id, so a name with no
                            // stored row is inserted as new.
                            UserShortCut oldShortCut = cashierDB.UserShortCut.Where(oo => oo.name == shortcut.name).FirstOrDefault();
                            if (oldShortCut == null)//新增
                            {
                                cashierDB.UserShortCut.InsertOnSubmit(shortcut);

                            }
                            else
                            {
                                if (oldShortCut.keyString.Equals(shortcut.keyString))
                                {//相同的组合键不需要修改
                                    // Returning here skips SubmitChanges. Leaving the lock and
                                    // using blocks releases them and the connection. A null
                                    // keyString on the stored row throws here and ends in the
                                    // catch, giving false.
                                    return true;
                                }

                                if (shortcut != null)
                                {
                                    shortcut.id = Guid.NewGuid().ToString();
                                }

                                // Copies every field except id onto the tracked row, so the stored
                                // row keeps its original id. SubmitChanges then writes the update.
                                oldShortCut.isBaseKey = shortcut.isBaseKey;
                                oldShortCut.baseKey = shortcut.baseKey;
                                oldShortCut.keyValue = shortcut.keyValue;
                                oldShortCut.keyCode = shortcut.keyCode;
                                oldShortCut.keyString = shortcut.keyString;
                                oldShortCut.cutName = shortcut.cutName;
                                oldShortCut.createat = shortcut.createat;
                                oldShortCut.name = shortcut.name;


                            }
                            cashierDB.SubmitChanges();
                            result = true;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any failure logs and returns false. When the exception comes before
                    // SubmitChanges, nothing is written.
                    _log.Error("SaveUserShortCut", ex);
                    result = false;
                }
            }
            return result;
        }

        /// <summary>
        /// 根据文本得到键值
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public int GetKeyValueByStr(string str)
        {
            // Single characters map to their upper-case character code, so "a" gives 65. The four
            // operators below are remapped to numeric-keypad codes. Multi-character text maps
            // F1–F12 to 112–123 and "空格" to 32 (space). Anything else, including an empty string,
            // gives 0. A null string throws at str.Length.
            int result = 0;
            if (str.Length == 1)
            {

                result = Convert.ToChar(str.ToUpper());
                if (str == "+")
                {
                    result = 107;
                }
                if (str == "-")
                {
                    result = 109;
                }
                if (str == "/")
                {
                    result = 111;
                }
                if (str == "*")
                {
                    result = 106;
                }
            }
            else
            {
                switch (str.ToUpper())
                {
                    case "F1":
                        result = 112;
                        break;
                    case "F2":
                        result = 113;
                        break;
                    case "F3":
                        result = 114;
                        break;
                    case "F4":
                        result = 115;
                        break;
                    case "F5":
                        result = 116;
                        break;
                    case "F6":
                        result = 117;
                        break;
                    case "F7":
                        result = 118;
                        break;
                    case "F8":
                        result = 119;
                        break;
                    case "F9":
                        result = 120;
                        break;
                    case "F10":
                        result = 121;
                        break;
                    case "F11":
                        result = 122;
                        break;
                    case "F12":
                        result = 123;
                        break;
                    case "空格":
                        result = 32;
                        break;
                    default:
                        break;
                }
            }

            return result;
        }
        /// <summary>
        /// Convert.ToInt16 throws on an id that isn't numeric or doesn't fit in 16 bits.
        /// keyValue.Value throws when keyValue is null. Either failure propagates out of the
        /// ShortCutList constructor. KeyCode is never set here, so it stays Keys.None.
        /// </summary>
        private static List<ShortCutUtil> ConvertUserShortCutToShortCutUtil(List<UserShortCut> list)
        {
            List<ShortCutUtil> result = new List<ShortCutUtil>();

            foreach (UserShortCut ss in list)
            {
                ShortCutUtil s = new ShortCutUtil();
                s.Id = Convert.ToInt16(ss.id);
                s.Name = ss.name;
                s.CutName = ss.cutName;
                s.IsBaseKey = ss.isBaseKey.GetValueOrDefault();
                s.KeyValue = ss.keyValue.Value;
                s.KeyString = ss.keyString;
                if (s.IsBaseKey)
                {
                    // BaseKey is only resolved for entries that use a modifier. The others keep
                    // Keys.None.
                    s.BaseKey = s.GetBaseKey(ss.baseKey);
                }

                s.Create_at = Convert.ToDateTime(ss.createat);
                result.Add(s);
            }

            return result;
        }
        /// <summary>
        /// 根据用户名称查找快捷键
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public ShortCutUtil GetShortCutUtilByName(string name)
        {
            return this.FirstOrDefault(u => u.Name == name);
        }
        /// <summary>
        /// Returns another command (different Name) that already uses keytext and sits in the same
        /// id group as id, or null if there is none. Groups are tested in order, and the first
        /// group already takes every id up to 24. So the later groups' "id &lt;= 8" clauses never
        /// match, and each later group is reached only for its own ranges. Example: id 26 with
        /// keytext "F5", when only the entry with Id 3 also uses "F5", falls in the second group,
        /// which excludes Id 3, so the result is null.
        /// </summary>
        public ShortCutUtil CheckShortCut(string name, int id, string keytext)
        {
            try
            {
                List<ShortCutUtil> CutUtilList = null;

                var tmp = this.Where(u =>
                        u.Name != name && u.KeyString == keytext);

                // Where never returns null. Count() runs the filter over the whole list.
                if (tmp == null || tmp.Count() == 0)
                {
                    return null;
                }

                if (id <= 24 || id == 101 || id == 919 || id == 920 || (id >= 33 && id <= 36) || (id >= 46 && id <= 49) || (id >= 901 && id <= 907) || (id >= 52 && id <= 53) || id == 56) //普通功能菜单,不包括订单切换、大小键盘切换、识别卡、餐台大小切换
                {
                    ///商品、小键盘切换、大小键盘切换、顾客选择、盘点机开小金账户
                    CutUtilList = tmp.Where(u => u.Id < 25 ||
                                            u.Id == 101 ||
                                            u.Id == 919 ||
                                            u.Id == 920 ||
                                            (u.Id >= 33 && u.Id <= 36) ||
                                            (u.Id >= 46 && u.Id <= 49) ||
                                            (u.Id >= 901 && u.Id <= 907) ||
                                            (u.Id >= 52 && u.Id <= 53) ||
                                            u.Id == 56).ToList();
                }
                else if ((id >= 25 && id <= 32) || (id >= 37 && id <= 42) || id == 50 || id == 51 || id == 921 || id == 922) //下单
                {
                    ///大小键盘切换、点心类套餐、减菜模式、点菜模式、钟点时长
                    CutUtilList = tmp.Where(u => (u.Id >= 25 && u.Id <= 32) ||
                                            (u.Id >= 37 && u.Id <= 42) ||
                                            u.Id == 50 || u.Id == 51 || u.Id == 921 || u.Id == 922).ToList();
                }
                else if ((id >= 201 && id <= 205) || (id >= 43 && id <= 45) || (id <= 8 || id == 101 || (id >= 52 && id <= 53) || id == 919)) //转台
                {
                    // Unlike the order and print groups, this group does not count ids up to 8,
                    // 101, 52–53 or 919 as conflicts.
                    CutUtilList = tmp.Where(u => (u.Id >= 201 && u.Id <= 205) ||
                                            (u.Id >= 43 && u.Id <= 45)).ToList();
                }
                else if ((id >= 908 && id <= 912) || (id >= 916 && id <= 917) || (id <= 8 || id == 101 || (id >= 52 && id <= 53) || id == 919)) //订单菜单
                {
                    ///订单退菜、企业单位
                    CutUtilList = tmp.Where(u => (u.Id >= 908 && u.Id <= 912) ||
                                            (u.Id >= 916 && u.Id <= 917) ||
                                            u.Id <= 8 || u.Id == 101 ||
                                            (u.Id >= 52 && u.Id <= 53) ||
                                            u.Id == 919).ToList();
                }
                else if ((id >= 913 && id <= 915) || (id == 918) || (id <= 8 || id == 101 || (id >= 52 && id <= 53) || id == 919)) //打印菜单
                {
                    /// 打印预结单、打印单据 、打印财务报表
                    CutUtilList = tmp.Where(u => (u.Id >= 913 && u.Id <= 915) ||
                                            u.Id == 918 || u.Id <= 8 || u.Id == 101 ||
                                            (u.Id >= 52 && u.Id <= 53) ||
                                            u.Id == 919).ToList();

                }
                // If id fits no group, CutUtilList is still null, and FirstOrDefault throws
                // ArgumentNullException. The catch then logs it and returns null, so no conflict
                // is reported.
                return CutUtilList.FirstOrDefault();
            }
            catch (Exception ex)
            {
                _log.Error("CheckShortCut", ex);
                return null;
            }
        }
        //得到键盘区大小写键的状态
        public static bool CapsLockStatus
        {
            get
            {
                // Index 20 is the virtual-key code for Caps Lock.
                byte[] keyState = new byte[256];
                try
                {
                    //得到键盘
                    GetKeyboardState(keyState);
                }
                catch (Exception ex) when (ex is DllNotFoundException || ex is EntryPointNotFoundException)
                {
                    // 没有 user32（如 Mono）时，由 Windows Forms 读取大小写锁定键的状态
                    return Control.IsKeyLocked(Keys.CapsLock);
                }
                //判断Caps lock 是否已经开启  GetKeyboardState静态方法 ，调用win32 API
                return (keyState[20] == 1);
            }
        }
    }
}
