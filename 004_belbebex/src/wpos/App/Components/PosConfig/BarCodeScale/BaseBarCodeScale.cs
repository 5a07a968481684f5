/*
 * Base class for barcode scale drivers. Subclasses implement sending PLU goods data and setting
 * hot keys, and each returns an empty string on success or an error message otherwise. The shared
 * helpers let a subclass validate its input model before sending (CheckDownPlu, CheckMakeHotKey),
 * prefix an error with the scale's name and IP (AddScaleNameInfo), and turn a dotted IPv4 address
 * into a 32-bit number (MakeHostToDWord). HotKeyInfo carries one hot-key entry.
 */
using belbebex.wpos.App.Components.PosConfig.BarCodeScale.Models;
using System;

namespace belbebex.wpos.App.Components.PosConfig.BarCodeScale
{
    public abstract class BaseBarCodeScale : IBaseBarCodeScale
    {
        /// <summary>
        /// 一键下发PLU
        /// </summary>
        /// <returns>返回一个string ‘’ 表示成功</returns>
        public abstract string DownPlu(DownDataModel model);
        /// <summary>
        /// 设置热键
        /// </summary>
        /// <returns>返回一个string ‘’ 表示成功</returns>
        public abstract string MakeHotKey(MakeHotKeyModel model);
        /// <summary>
        /// 添加指定设备信息到出错信息前
        /// </summary>
        public string AddScaleNameInfo(string msg, string scaleName,string ip)
        {
            // Blank or whitespace messages mean success, so they pass through unchanged and never
            // gain a device prefix.
            if (!string.IsNullOrWhiteSpace(msg))
            {
                msg = string.Format("【设备：{0}，IP：{1}】{2}", scaleName, ip, msg);
            }
            return msg;
        }
        /// <summary>
        /// 热键设置插件数据准备检查
        /// </summary>
        public string CheckMakeHotKey(MakeHotKeyModel model)
        {
            // Checks run in the order null model, IP, hot-key list, and the first failure is
            // returned; an empty string means the model passed every check.
            string msg = string.Empty;
            if (model == null)
            {
                msg = "请检查热键配置";
                return msg;
            }
            if (string.IsNullOrWhiteSpace(model.Ip))
            {
                msg = "请设置正确的Ip地址";
                return msg; 
            }
            if (model.HotKeyInfo == null || model.HotKeyInfo.Count == 0)
            {
                msg = "请先配置热键";
                return msg;
            }
            return msg;
        }
        /// <summary>
        /// 一键下发插件数据准备检查
        /// </summary>
        public string CheckDownPlu(DownDataModel model)
        {
            string msg = string.Empty;
            // Only the first failing check is reported. For a non-null model the message is
            // prefixed with the scale's name, or with nothing when the name is null or empty.
            if (model == null)
            {
                msg = "请检查配置";
            }
            else if (model.Goodses == null || model.Goodses.Count == 0)
            {
                msg = this.GetScaleNameInfo(model.Name) + "plu商品为空";
            }
            else if (model.Ips == null || model.Ips.Count == 0)
            {
                msg = this.GetScaleNameInfo(model.Name) +"Ip地址为空";
            }
            return msg;
        }
        /// <summary>
        /// 不同的电子称有可能要不同的赋值方式
        /// </summary>
        public string GetScaleNameInfo(string name)
        {
            if (!string.IsNullOrEmpty(name))
            {
                return name;
            }
            return string.Empty;
        }
        /// <summary>
        /// 将字符量ip地址转换为DWORD
        /// </summary>
        public uint MakeHostToDWord(string sHost)
        {
            uint nHost = 0;
            string[] ChArr = sHost.Split('.');
            if (ChArr.Length != 4)
            {
                return nHost;
            }
            for (int i = 0; i < ChArr.Length; ++i)
            {
                // An octet above 255 stops the loop and returns only the octets added so far. A
                // non-numeric or negative part makes Convert.ToUInt32 throw instead.
                if (Convert.ToUInt32(ChArr[i]) >= 0 && Convert.ToUInt32(ChArr[i]) <= 255)
                {
                    nHost += Convert.ToUInt32(Convert.ToUInt32(ChArr[i]) << (3 - i) * 8);
                }
                else
                {
                    return nHost;
                }
            }
            return nHost;
        }
    }
    public class HotKeyInfo
    {
        public string number { get; set; }
        public long goodsId { get; set; }
        public string goodsNumber { get; set; }
        public string goodsName { get; set; }
        public string price { get; set; }
        public string int_unit { get; set; }
        public string isPrintDate { get; set; }
        public string deadLine { get; set; }
        public string keyCode { get; set; }
        /// <summary>
        /// These are plain fields, not properties, and they default to "0" and an empty string
        /// until a caller sets them.
        /// </summary>
        public string strHotkey = "0";
        public string strPLU = string.Empty;
    }
}
