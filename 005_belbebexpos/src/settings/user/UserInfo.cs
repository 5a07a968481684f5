/*
 * Holds one user's identity, login time, reserve amount, password values, and system-defined and
 * disabled flags as a plain settable data object. Its ToString supplies the user's name as display
 * text. Each property reads or writes its own backing field with no checks, so any value, null
 * strings included, is accepted. The two-argument constructor fills only UserID and UserName, and
 * everything else keeps the field defaults.
 */
using System;
using System.Xml.Serialization;
using belbebex.pos.constant;


namespace belbebex.pos.settings.user
{
    /// <summary>
    /// 描述用户的相关信息
    /// </summary>
    [Serializable]
    public class UserInfo
    {
        /// <summary>
        /// admin用户ID
        /// </summary>
        public const string AdminUserId = "admin";

        /// <summary>
        /// A user built with the parameterless constructor starts with an empty Guid, empty strings
        /// and a zero reserve. LoginName, UserName and Password therefore read as empty, not null,
        /// until something assigns them.
        /// </summary>
        private Guid userId = Guid.Empty;
        private string loginName = string.Empty;
        private string userName = string.Empty;
        private string password = string.Empty;
        /// <summary>
        /// This field has no initializer, so LoginTime is DateTime.MinValue until it is assigned.
        /// </summary>
        private DateTime loginTime;
        private decimal reserve = 0m;

        /// <summary>
        /// 用户ID
        /// </summary>
        public Guid UserID
        {
            get { return userId; }
            set { userId = value; }
        }

        /// <summary>
        /// 登录名
        /// </summary>
        public string LoginName
        {
            get { return loginName; }
            set { loginName = value; }
        }

        /// <summary>
        /// 登录时间
        /// </summary>
        public DateTime LoginTime
        {
            get { return loginTime; }
            set { loginTime = value; }
        }

        /// <summary>
        /// 备用金
        /// </summary>
        public decimal Reserve
        {
            get { return reserve; }
            set { reserve = value; }
        }

        /// <summary>
        /// 用户姓名
        /// </summary>
        public string UserName
        {
            get { return userName; }
            set { userName = value; }
        }

        /// <summary>
        /// 密码
        /// </summary>
        public string Password
        {
            get { return password; }
            set { password = value; }
        }


        /// <summary>
        /// 未经处理的密码，用于修改密码
        /// </summary>
        public string OriginalPassword
        {
            // This auto-property has no initializer, so unlike Password it is null, not empty,
            // until set.
            get;
            set;
        }
        /// <summary>
        /// 是否为系统预定义的用户 true:是；false:否
        /// </summary>
        public bool IsSystemDefined
        {
            get { return systemDefined; }
            set { systemDefined = value; }
        }

        /// <summary>
        /// 是否已禁用
        /// </summary>
        public bool IsDisable
        {
            get { return isDisable; }
            set { isDisable = value; }
        }



        /// <summary>
        /// This backing field and isDisable are declared after their properties and start false, so
        /// a new user is neither system defined nor disabled.
        /// </summary>
        bool systemDefined;

        bool isDisable;

        /// <summary>
        /// 构造函数
        /// </summary>
        public UserInfo()
        {
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="userID"></param>
        /// <param name="userName"></param>        
        public UserInfo(Guid userID, string userName)
        {
            // These values are assigned through the properties. The remaining fields keep their
            // defaults, for example LoginName stays empty and Reserve stays 0.
            UserID = userID;
            UserName = userName;
        }



        /// <summary>
        /// 获取系统中的所有用户
        /// </summary>
        /// <returns></returns>
        public static UserInfo[] GetAllUsers()
        {
            return null;
        }

        /// <summary>
        /// 通过用户名称获取用户信息
        /// </summary>
        /// <param name="userID">用户名称</param>
        /// <returns></returns>
        public static UserInfo GetUserInfoByName(Guid userID)
        {
            return null;
        }


        /// <summary>
        /// 返回用户姓名
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // This returns null if UserName was set to null; the default is an empty string.
            return UserName;
        }
    }
}
