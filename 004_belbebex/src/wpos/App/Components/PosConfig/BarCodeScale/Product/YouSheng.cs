/*
 * Sends goods and preset-key data to YouSheng scales. It writes a tab-separated GB2312 text file
 * under DirBin and passes its path to JHScale_TxDevice. DownPlu rebuilds the PLU file and sends it
 * to every address in model.Ips, collecting one error line per failing scale instead of stopping.
 * MakeHotKey writes a separate hot-key file and sends it only to model.Ip. A native return of 0
 * means success, 1 a connection error, and any other value an error message.
 */
using log4net;
using belbebex.pos.goods.models;
using belbebex.wpos.App.Common.PosPublic;
using belbebex.wpos.App.Components.PosConfig.BarCodeScale.Models;
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using static belbebex.pos.constant.SystemFilePath;

namespace belbebex.wpos.App.Components.PosConfig.BarCodeScale.Product
{
    public class YouSheng : BaseBarCodeScale
    {
        [DllImport("JHScale.DLL")]
        public static extern int JHScale_TxDevice(string ip, string path);
        private static readonly ILog _log = LogManager.GetLogger(typeof(YouSheng));


        /// <summary>
        /// The PLU and hot-key downloads use separate files, so neither overwrites the other.
        /// </summary>
        private readonly string _strFilePathPLUDemo = DirBin + "\\PLU Demo.txt";
        private readonly string filePathHotKey = DirBin + "\\HotKey.txt";

        public override string DownPlu(DownDataModel model)
        {
            // 先校验下发pos数据
            var result = CheckDownPlu(model);
            if (!string.IsNullOrWhiteSpace(result))
            {
                return result;
            }
            // 生成Txt文件
            result = GenerateTxtData(model.Goodses);
            if (!string.IsNullOrWhiteSpace(result))
            {
                return AddScaleNameInfo(result, model.Name, model.Ip);
            }

            var success = 0;
            var errorMsg = string.Empty;
            // Every address is tried even after a failure, so two failing scales give two lines in
            // the result.
            foreach (var ip in model.Ips)
            {
                var num = JHScale_TxDevice(ip, _strFilePathPLUDemo);
                switch (num)
                {
                    case 0:
                        success++;
                        break;
                    case 1:
                        errorMsg += $"设备:{ip} 连接错误,请检查IP地址输入是否正确(保证电脑和条码秤处于同一局域网内)!\n";
                        break;
                    case 2:
                        errorMsg += $"设备:{ip} 下传文件异常!\n";
                        break;
                    default:
                        errorMsg += $"设备:{ip} 未知错误!\n";
                        break;
                }
            }

            if (!string.IsNullOrEmpty(errorMsg))
                result += errorMsg;
            result = AddScaleNameInfo(result, model.Name, model.Ip);
            return result;
        }

        private string GenerateTxtData(List<Item> goods)
        {
            var result = string.Empty;
            try
            {
                // Deleting first makes FileMode.Append start a fresh file with no lines from an
                // earlier download.
                if (File.Exists(_strFilePathPLUDemo))
                {
                    File.Delete(_strFilePathPLUDemo);
                }

                using (var fs = new FileStream(_strFilePathPLUDemo, FileMode.Append))
                using (var sw = new StreamWriter(fs, Encoding.GetEncoding("gb2312")))
                {
                    var sb = new StringBuilder();
                    // Each line holds PLU, weighplu twice, the name, the price, a price-type code,
                    // and a shelf-life flag and value. Every field is followed by a tab, including
                    // the last.
                    for (var i = 0; i < goods.Count; ++i)
                    {
                        var good = goods[i];
                        sb.Append("PLU\t");
                        sb.Append(good.weighplu + "\t");
                        sb.Append(good.weighplu + "\t");
                        var goodsname = good.goodsname;
                        // Only items with a nonzero parentid and a standard name get it appended.
                        // For example, "Red Apple" with "Large" ends as "RedApple(Large)" once
                        // braces and all spaces are removed below.
                        if (good.parentid != 0 && !string.IsNullOrEmpty(good.standardname))
                        {
                            goodsname = "{" + $"{good.goodsname}(" + $"{good.standardname}" + ")" + "}";
                        }
                        // Braces must not remain, because the finished line is passed to WriteLine
                        // as a format string with the encoding as its argument. A stray brace
                        // would throw a FormatException, which the catch turns into the generic
                        // download error.
                        var strGoodsName = goodsname.Replace("{", "");
                        strGoodsName = strGoodsName.Replace("}", "").Replace("  ", "").Replace(" ", "");
                        sb.Append(strGoodsName + "\t");
                        var price = UnitConverWeightAndPrice.LssusPrice(good.id, good.goodsunitname, good.saleprice);
                        sb.Append(price + "\t");
                        // pricetype 0 writes 1; any other value writes 2.
                        sb.Append((good.pricetype == 0 ? 1.ToString() : 2.ToString()) + "\t");
                        // A positive expirationdate, e.g. 7, writes 1 then 7; zero or negative
                        // writes 0 twice.
                        if (good.expirationdate > 0)
                        {
                            sb.Append("1" + "\t");
                            sb.Append(good.expirationdate + "\t");
                        }
                        else
                        {
                            sb.Append("0" + "\t");
                            sb.Append("0" + "\t");
                        }

                        var str = sb.ToString();
                        sw.WriteLine(str, Encoding.GetEncoding("gb2312"));
                        sb.Clear();
                    }
                }
            }
            catch (Exception ex)
            {
                _log.Error("GenerateYouShengTxtData()生成友声PLU下发文件时出错：", ex);
                result = "下发数据异常!";
            }
            return result;
        }


        public override string MakeHotKey(MakeHotKeyModel model)
        {
            // 先校验下发pos数据
            var result = CheckMakeHotKey(model);
            if (!string.IsNullOrWhiteSpace(result))
            {
                return result;
            }



            // This file is recreated on every call, so only the current key lines are sent.
            using (var fs = new FileStream(filePathHotKey, FileMode.Create))
            using (var sw = new StreamWriter(fs, Encoding.GetEncoding("GB2312")))
            {
                var sb = new StringBuilder();
                // Each key line holds PLU, number, goodsNumber, goodsName, price, int_unit, two
                // fixed values and keyCode. Unlike the PLU file, the last field has no trailing
                // tab.
                for (var i = 0; i < model.HotKeyInfo.Count; ++i)
                {
                    var item = model.HotKeyInfo[i];
                    sb.Append("PLU\t");
                    sb.Append(item.number + "\t");
                    sb.Append(item.goodsNumber + "\t");
                    sb.Append(item.goodsName + "\t");
                    sb.Append(item.price + "\t");
                    sb.Append(item.int_unit + "\t");
                    sb.Append("1" + "\t");
                    sb.Append("999" + "\t");
                    sb.Append(item.keyCode);
                    var str = sb.ToString();
                    sw.WriteLine(str);
                    sb.Clear();
                }
                // The writer is still open, so buffered lines must be flushed before the DLL reads
                // the file.
                sw.Flush();
                // Codes map as in DownPlu, except that 2 gets a hot-key file message. The result
                // is returned without the scale name added.
                var num = JHScale_TxDevice(model.Ip, filePathHotKey);
                if (num != 0)
                {
                    if (num == 1)
                    {
                        result = "连接错误，请检查IP地址输入是否正确（保证电脑和条码秤处于同一局域网内）！";
                    }
                    else if (num == 2)
                    {
                        result = "热键文件异常！";
                    }
                    else
                    {
                        result = "未知错误！";
                    }
                }
                return result;
            }

        }
    }
}
