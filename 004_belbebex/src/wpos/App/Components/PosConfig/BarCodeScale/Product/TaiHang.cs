/*
 * Sends goods and preset-key data to TaiHang scales through a native DLL. It first writes a GBK
 * text file under DirBin, then passes that file's path to an exported function for each scale IP.
 * DownPlu validates the model, rewrites the PLU file from model.Goodses and sends it to each
 * address in model.Ips, stopping at the first failure. MakeHotKey does the same with a separate
 * hot-key file and sends it only to model.Ip. Both turn native return codes into messages through
 * FormatResult, where zero or more means success.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using log4net;
using belbebex.pos.goods.models;
using belbebex.wpos.App.Common.PosPublic;
using belbebex.wpos.App.Components.PosConfig.BarCodeScale.Models;
using static belbebex.pos.constant.SystemFilePath;

namespace belbebex.wpos.App.Components.PosConfig.BarCodeScale.Product
{
    public class TaiHang : BaseBarCodeScale
    {
        private const string ExternFBd200Dll = "ACS_FBd200.dll";

        private static readonly ILog _log = LogManager.GetLogger(typeof(TaiHang));


        /// <summary>
        /// GenerateTxtData deletes and rewrites this file on each DownPlu, and its path is what the
        /// native call reads, so it must be complete before the first scale is contacted.
        /// </summary>
        private readonly string outputFilePath = Path.Combine(DirBin, "TH_FBa_PLU.txt");


        /// <summary>
        /// Callers use the four-argument wrapper below, which always passes 1 as iFB; the DownShort
        /// wrapper passes 2 instead.
        /// </summary>
        [DllImport(ExternFBd200Dll, EntryPoint = "DownAllPLU", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        private static extern int DownAllPlu(string ipAddr, string fileName, char flag, int sm, int iFB);


        public override string DownPlu(DownDataModel model)
        {
            // 先校验下发pos数据
            var result = CheckDownPlu(model);// 先校验下发pos数据
            if (!string.IsNullOrWhiteSpace(result))
            {
                return result;
            }
            // Any exception from file generation or the native call, such as a failed DLL load, is
            // logged and its message returned with the scale name added.
            try
            {
                result = GenerateTxtData(model);// 生成Txt文件
                if (!string.IsNullOrWhiteSpace(result))
                {
                    return result;
                }

                // The same file goes to every address in turn. On the first negative code the loop
                // stops and result keeps that code's message. After full success, result is the
                // empty string set by FormatResult.
                foreach (var ip in model.Ips)
                {
                    var res = DownAllPlu(ip, outputFilePath, ',', 0);
                    if (!FormatResult(res, out result))
                    {
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                result = ex.Message;
                _log.Error("太航称下发失败！", ex);
            }
            if (!string.IsNullOrWhiteSpace(result))
            {
                result = AddScaleNameInfo(result, model.Name, model.Ip);
            }
            return result;
        }

        /// <summary>生成txt文件</summary>
        private string GenerateTxtData(DownDataModel model)
        {
            var result = string.Empty;
            try
            {
                // Deleting first keeps old records from surviving, because OpenOrCreate alone
                // would leave the tail of a longer earlier file.
                if (File.Exists(outputFilePath))
                {
                    File.Delete(outputFilePath);
                }

                using (var fs = new FileStream(outputFilePath, FileMode.OpenOrCreate, FileAccess.Write))
                using (var sw = new StreamWriter(fs, Encoding.GetEncoding("gbk")))
                {
                    var list = new List<string>();
                    foreach (var goodInfo in model.Goodses)
                    {
                        // The standard name is added in parentheses when present, e.g. "Apple"
                        // with "Large" gives "Apple(Large)".
                        var goodsname = goodInfo.goodsname + (string.IsNullOrWhiteSpace(goodInfo.standardname) ? string.Empty : "(" + goodInfo.standardname + ")");
                        var saleprice = UnitConverWeightAndPrice.LssusPrice(goodInfo.id, goodInfo.goodsunitname, goodInfo.saleprice);
                        // Seventeen fields per item. They are weighplu, then weighplu left-padded
                        // to five digits ("12" becomes "00012"), the name and the price with two
                        // decimals. Then come the shelf life capped at 2700 (3000 is written as
                        // 2700) and a flag that is 1 only when pricetype is 2. Tare is multiplied
                        // by 1000, with null treated as 0. The second-to-last field is 1 for
                        // IsAmountCode and otherwise 2; the remaining fields are fixed literals.
                        string[] arr = {
                            goodInfo.weighplu,
                            goodInfo.weighplu.PadLeft(5, '0'),
                            goodsname,
                            saleprice.ToString("F2"),

                            "0",
                            "4",
                            goodInfo.expirationdate >= 2700 ? "2700" : goodInfo.expirationdate.ToString(),
                            goodInfo.pricetype == 2 ? "1" : "0",
                            ((goodInfo.GoodTare ?? 0) * 1000).ToString(),
                            "0",
                            "0",
                            "0",
                            "0",
                            "0",
                            "0",
                            model.IsAmountCode ? "1" : "2",
                            "0"
                        };
                        list.Add(string.Join(",", arr));
                    }


                    // Records are joined with CRLF, so there is no trailing line break; an empty
                    // Goodses list gives an empty file.
                    sw.Write(string.Join("\r\n", list));
                    sw.Flush();
                }
            }
            catch (Exception ex)
            {
                result = ex.ToString();
            }

            return AddScaleNameInfo(result, model.Name, model.Ip);
        }

        /// <summary>
        /// Codes -1 to -5 get fixed messages with the code in parentheses. Other negative codes,
        /// e.g. -7, get the unknown-value message with the code. Zero or above gives an empty
        /// message and true.
        /// </summary>
        private bool FormatResult(int result, out string msg)
        {
            string info;
            switch (result)
            {
                case -1: info = "网络连接错误!({0})"; break;
                case -2: info = "发送数据错误!({0})"; break;
                case -3: info = "与秤通讯失败!({0})"; break;
                case -4: info = "手动停止传输!({0})"; break;
                case -5: info = "文件不存在!({0})"; break;
                default: info = result >= 0 ? string.Empty : "未知的返回值：{0}"; break;
            }
            msg = string.Format(info, result);
            return result >= 0;
        }

        private int DownAllPlu(string ipAddr, string fileName, char flag, int sm)
        {
            return DownAllPlu(ipAddr, fileName, flag, sm, 1);
        }


        public override string MakeHotKey(MakeHotKeyModel model)
        {
            var result = CheckMakeHotKey(model);// 先校验下发pos数据
            if (!string.IsNullOrEmpty(result))
            {
                return result;
            }

            // This local path shadows the field, so the PLU file is left untouched.
            var outputFilePath = Path.Combine(DirBin, "TH_FBa_HotKey.txt");
            string errorMessage;
            if (!GenerateHotkeyDataFile(model.HotKeyInfo, outputFilePath, out errorMessage))
            {
                result = "预置键下发失败，原因：" + errorMessage;
                _log.Debug("TH_FBa热键文件生成出错:" + errorMessage);
                return AddScaleNameInfo(result, model.Name, model.Ip);
            }
            if (!PublishHotkeyData(new List<string> { model.Ip }, outputFilePath, out errorMessage))
            {
                result = "预置键下发失败，原因：" + errorMessage;
                _log.Debug("TH_FBa热键下发出错:" + errorMessage);
            }
            return AddScaleNameInfo(result, model.Name, model.Ip);
        }

        /// <summary>
        /// The returned flag and message come from the last call made. An empty list returns false
        /// with a null message.
        /// </summary>
        private bool PublishHotkeyData(List<string> ipAddrs, string fileName, out string errorMessage)
        {
            var falg = false;
            errorMessage = null;
            foreach (var ipAddr in ipAddrs)
            {
                var result = DownShort(ipAddr, fileName, ',', 0);
                falg = FormatResult(result, out errorMessage);
                if (!falg)
                {
                    break;
                }
            }
            return falg;
        }


        private int DownShort(string ip, string fileName, char flag, int sm)
        {
            return DownShort(ip, fileName, flag, sm, 2);
        }

        private bool GenerateHotkeyDataFile(List<HotKeyInfo> hotKeyInfo, string outputFilePath, out string errorMessage)
        {
            try
            {
                errorMessage = null;
                if (File.Exists(outputFilePath))
                {
                    File.Delete(outputFilePath);
                }

                using (var fs = new FileStream(outputFilePath, FileMode.OpenOrCreate, FileAccess.Write))
                using (var sw = new StreamWriter(fs, Encoding.GetEncoding("gbk")))
                {
                    // Each preset key becomes one "hotkey,plu" line, e.g. key 3 with PLU "12"
                    // gives "3,12".
                    var list = hotKeyInfo.Select(g =>
                    {
                        string[] arr = { g.strHotkey.ToString(), g.strPLU };
                        return string.Join(",", arr);
                    });
                    sw.Write(string.Join("\r\n", list));
                    sw.Flush();
                }
                return true;
            }
            catch (Exception ex)
            {
                errorMessage = ex.Message;
                return false;
            }
        }

        [DllImport(ExternFBd200Dll, EntryPoint = "DownShort", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        private static extern int DownShort(string ip, string fileName, char flag, int sm, int iFB);
    }
}
