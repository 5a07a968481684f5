/*
 * Sends goods and hot keys to scales by writing GBK CSV files in SystemFilePath.DirBin and running
 * the command-line tool digicon there through SG_PLU_Download. DownPlu checks the request, has
 * GenerateTxtData write SiGang_PLU_Import.csv, and passes a comma-separated list of the non-blank
 * IPs plus the file name to SendPLUData. MakeHotKey does the same for one IP with
 * SiGang_KAS_Import.csv and SendKeyData. The scale type given to the constructor decides whether
 * each address gets the :sm110 suffix. Success is judged only by whether the tool's standard
 * output ends with a fixed success line.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using log4net;
using belbebex.pos.constant;
using UnitConverWeightAndPrice = belbebex.wpos.App.Common.PosPublic.UnitConverWeightAndPrice;
using belbebex.wpos.App.Components.PosConfig.BarCodeScale.Models;

namespace belbebex.wpos.App.Components.PosConfig.BarCodeScale.Product
{
    public class SiGang : BaseBarCodeScale
    {
        /// <summary>
        /// SG_PLU_Download receives only bare file names and rebuilds the path from DirBin, so
        /// these names must match the literals passed in DownPlu and MakeHotKey.
        /// </summary>
        private readonly string strFilePathPlu = $"{SystemFilePath.DirBin}\\SiGang_PLU_Import.csv";
        private readonly string strFilePathHotKey = $"{SystemFilePath.DirBin}\\SiGang_KAS_Import.csv";
        private readonly string _strScaleType = string.Empty;

        private static readonly ILog _log = LogManager.GetLogger(typeof(SiGang));

        /// <summary>
        /// The type text is later compared with one exact literal; any other value, including
        /// empty, selects plain addresses.
        /// </summary>
        public SiGang(string barCodeScaleType)
        {
            this._strScaleType = barCodeScaleType;
        }
        /// <summary>
        /// 下发商品
        /// </summary>
        public override string DownPlu(DownDataModel model)
        {
            var returnMsg = CheckDownPlu(model);

            if (!string.IsNullOrWhiteSpace(returnMsg))//检查下发规则是否正确
                return returnMsg;

            returnMsg = GenerateTxtData(model); //生成下发文件

            if (!string.IsNullOrWhiteSpace(returnMsg))
                return returnMsg;

            // Blank entries are dropped; if every IP is blank, the tool still runs with an empty
            // -s value.
            var ips = model.Ips.Where(ip => !string.IsNullOrWhiteSpace(ip));
            if (ips != null)
            {
                //命令格式: [exe路径] -P -s [设备IP列表] -m [模板文件] -i [数据文件]
                string ipsWithPort;
                // Example: addresses A and B become "A:sm110,B:sm110" for this type, and plain
                // "A,B" otherwise.
                if (_strScaleType == "寺冈条码秤(SM80/SM100/SM110)")
                {
                    ipsWithPort = string.Join(",", ips.Select(ip => $"{ip}:sm110"));
                }
                else
                {
                    ipsWithPort = string.Join(",", ips.Select(ip => $"{ip}"));
                }

                var res = SG_PLU_Download.SendPLUData(ipsWithPort, "SiGang_PLU_Import.csv");
                // Only standard output is tested; ExecCommand drains standard error without
                // keeping it.
                if (!res.EndsWith("Successfully...\r\n"))
                {
                    _log.Info("数据下发失败(cmd输出):" + res);
                    // The caller sees a generic message, while the full tool output goes only to
                    // the log.
                    returnMsg = "数据下发失败";
                }
            }

            // AddScaleNameInfo is applied here even to an empty success message.
            returnMsg = AddScaleNameInfo(returnMsg, model.Name, model.Ip);

            return returnMsg;
        }
        /// <summary>
        /// 生成下发数据
        /// </summary>
        private string GenerateTxtData(DownDataModel model)
        {
            var returnMsg = string.Empty;

            try
            {
                if (File.Exists(strFilePathPlu))
                    File.Delete(strFilePathPlu);

                // The file was deleted just above, so OpenOrCreate always starts an empty file.
                using (FileStream aFile = new FileStream(strFilePathPlu, FileMode.OpenOrCreate, FileAccess.Write))
                {
                    using (StreamWriter sw = new StreamWriter(aFile, System.Text.Encoding.GetEncoding("GBK")))
                    {
                        // Select is lazy; the lambda runs during string.Join while the writer is
                        // still open, so its exceptions reach the catch below.
                        var lines = model.Goodses.Select(g =>
                        {
                            // The specification is appended whenever it is not blank, whatever
                            // parentid holds, and the name is not truncated: "Apple" with "Large,
                            // red" becomes "Apple(Large， red)".
                            var goodsName = (g.goodsname + (string.IsNullOrWhiteSpace(g.standardname) ? string.Empty : "(" + g.standardname + ")")).Replace(",", "，");
                            var price = UnitConverWeightAndPrice.LssusPrice(g.id, g.goodsunitname, g.saleprice);
                            // Thirty positional columns are joined without quoting, so a comma in
                            // the name is replaced by a full-width comma. The barcode number pads "12" to
                            // "00012". "F2" uses the current culture, so 12.5 becomes "12.50". The
                            // measure flag is 1 only for pricetype 2, whereas the other brands
                            // test pricetype against 0.
                            var values = new string[]
                            {
                                    g.weighplu,                                 //1. PLU号
                                    g.weighplu.PadLeft(5,'0'),                  //2. 条码号
                                    goodsName,                                  //3. 商品名称
                                    "",                                         //4. 商品名称2
                                    "",                                         //5. 商品名称3
                                    "",                                         //6. 保留
                                    price.ToString("F2"),                       //7. 单价
                                    g.pricetype == 2?"1":"0",                   //8. 计量方式
                                    "27",                                       //9. 部门号
                                    model.IsAmountCode?"5":"25",                //10. 条码类型1
                                    g.expirationdate.ToString(),                //11. 有效天数
                                    "0",                                        //12. 附加标签
                                    "0",                                        //13. 折扣号
                                    "17",                                       //14. 条码类型2
                                    "997",                                      //15. 秤码
                                    "",                                         //16. 保留
                                    "",                                         //17. 保留
                                    "",                                         //18. 原产地
                                    "",                                         //19. 保险期
                                    "",                                         //20. 追溯号
                                    "",                                         //21. 预留数据
                                    "",                                         //22. 预留数据
                                    "",                                         //23. 预留数据
                                    "",                                         //24. 预留数据
                                    "",                                         //25. 预留数据
                                    "",                                         //26. 商品单价2
                                    "0",                                        //27. 商品单价2优先标志 0不用 1使用
                                    "", //28. 产地控制 net保存至根目录下 其他选项保存至指定文件夹名 为空代码内置模板
                                    "0", //29. 限时特价Flag
                                    "EAN", //30. 出力条码代码系统,EAN/DWIN,留空为DWIN
                            };

                            return string.Join(",", values);
                        });
                        // Lines are separated by CRLF with no newline after the last one.
                        sw.Write(string.Join("\r\n", lines));
                        sw.Flush();
                    }
                }
            }
            catch (System.Exception ex)
            {
                // The full exception text is returned, and then AddScaleNameInfo adds the scale's
                // details.
                returnMsg = ex.ToString();
            }

            returnMsg = AddScaleNameInfo(returnMsg, model.Name, model.Ip);

            return returnMsg;
        }

        public override string MakeHotKey(MakeHotKeyModel model)
        {
            string returnMsg = CheckMakeHotKey(model);

            if (!string.IsNullOrEmpty(returnMsg))
            {
                return returnMsg;
            }

            //产生键盘的TXT文件
            using (FileStream aFile = new FileStream(strFilePathHotKey, FileMode.Create, FileAccess.Write))
            {
                // FileMode.Create truncates an existing file, so no delete is needed here.
                using (StreamWriter sw = new StreamWriter(aFile, System.Text.Encoding.GetEncoding("GBK")))
                {
                    var lines = model.HotKeyInfo.Select(g =>
                    {
                        // Each row holds the PLU number, the key code and a constant 0.
                        string[] arr = new string[] { g.strPLU, g.strHotkey.ToString(), "0" };
                        return string.Join(",", arr);
                    });

                    sw.Write(string.Join("\r\n", lines));
                    sw.Flush();
                }
            }


            // Nothing in this method catches exceptions, so file or process failures reach the
            // caller.
            var res = "";
            if (_strScaleType == "寺冈条码秤(SM80/SM100/SM110)")
            {
                res = SG_PLU_Download.SendKeyData($"{model.Ip}:sm110", "SiGang_KAS_Import.csv");
            }
            else
            {
                res = SG_PLU_Download.SendKeyData($"{model.Ip}", "SiGang_KAS_Import.csv");
            }
            // The failure message includes the whole tool output and is not passed through
            // AddScaleNameInfo.
            if (!res.EndsWith("Successfully...\r\n"))
            {
                returnMsg = "预置键下发失败，原因：" + res;
            }

            return returnMsg;
        }

    }

    /// <summary>
    /// Builds digicon command lines and returns the tool's standard output for the caller to judge.
    /// </summary>
    public class SG_PLU_Download
    {
        /// <summary>
        /// PLU下发
        /// </summary>
        /// <param name="ips">设备地址,逗号分隔</param>
        /// <param name="csvFileName">csv文件名</param>
        public static string SendPLUData(string ips, string csvFileName)
        {
            //命令格式: [exe路径] -P -s [设备IP列表] -m [模板文件] -i [数据文件]
            string exePath = $"{SystemFilePath.DirBin}\\digicon";
            // The device list goes in unquoted, while both file paths are quoted so that spaces in
            // DirBin survive; -P selects the PLU template.
            string arguments = $"-P -s {ips} -m \"{SystemFilePath.DirBin}\\plu_template.json\" -i \"{SystemFilePath.DirBin}\\{csvFileName}\"";
            return ExecCommand(exePath, arguments);
        }
        /// <summary>
        /// 快捷键下发
        /// </summary>
        /// <param name="ips">设备地址,逗号分隔</param>
        /// <param name="csvFileName">csv文件名</param>
        public static string SendKeyData(string ips, string csvFileName)
        {
            //命令格式: [exe路径] -K -s [设备IP列表] -m [模板文件] -i [数据文件]
            string exePath = $"{SystemFilePath.DirBin}\\digicon";
            // Same layout as SendPLUData, with -K and the key template.
            string arguments = $"-K -s {ips} -m \"{SystemFilePath.DirBin}\\kas_template.json\" -i \"{SystemFilePath.DirBin}\\{csvFileName}\"";
            return ExecCommand(exePath, arguments);
        }
        /// <summary>
        /// Runs the tool with no window and returns all of its standard output; the exit code is
        /// not read.
        /// </summary>
        private static string ExecCommand(string exePath, string arguments)
        {
            using (var p = new System.Diagnostics.Process())
            {
                p.StartInfo.FileName = exePath;
                p.StartInfo.Arguments = arguments;
                // Redirecting output requires UseShellExecute to be false.
                p.StartInfo.UseShellExecute = false;//是否使用操作系统shell启动
                p.StartInfo.RedirectStandardOutput = true;//由调用程序获取输出信息
                p.StartInfo.RedirectStandardError = true;//重定向标准错误输出
                p.StartInfo.CreateNoWindow = true;//不显示程序窗口
                p.Start();//启动程序
                // No ErrorDataReceived handler is attached, so each error line is read and
                // discarded.
                p.BeginErrorReadLine();//异步读取标准错误输出,避免管道写满

                //获取程序的输出信息
                string output = p.StandardOutput.ReadToEnd();

                // Standard output is read to the end before waiting, so the child never blocks on
                // a full output pipe while this call waits for it to exit.
                p.WaitForExit();//等待程序执行完退出进程
                p.Close();

                // Callers decide success only from how this text ends.
                return output;
            }
        }
    }
}
