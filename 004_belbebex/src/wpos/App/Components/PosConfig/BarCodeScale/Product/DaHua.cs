/*
 * Sends goods to the scales this class handles by writing three files in SystemFilePath.DirBin and
 * then calling the native dhSendPluDefault, which takes no arguments. DownPlu first runs the base
 * CheckDownPlu rules. It then has GenerateTxtData write one fixed-layout record per item to
 * TMA07PLU.txt, writes dhip.ini with every target IP marked as scale type 3, writes
 * dhplupathname.ini pointing at that PLU file, and only then calls DownExe. DownExe turns the
 * native return code into message text, with an empty string for 0. Every message DownPlu returns
 * after the rule check goes through AddScaleNameInfo with the scale's name and IP, and MakeHotKey
 * only returns a fixed refusal.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using belbebex.pos.constant;
using belbebex.pos.goods.models;
using UnitConverWeightAndPrice = belbebex.wpos.App.Common.PosPublic.UnitConverWeightAndPrice;
using belbebex.wpos.App.Components.PosConfig.BarCodeScale.Models;

namespace belbebex.wpos.App.Components.PosConfig.BarCodeScale.Product
{
    public class DaHua : BaseBarCodeScale
    {
        /// <summary>
        /// The native call reads nothing from its caller; everything it needs comes from the files
        /// DownPlu writes beforehand, and DownExe decodes its int result.
        /// </summary>
        [DllImport("DhScalePluNet.dll")]
        public static extern int dhSendPluDefault();

        /// <summary>
        /// 下发商品
        /// </summary>
        public override string DownPlu(DownDataModel model)
        {
            string returnMsg = CheckDownPlu(model);
            if (!string.IsNullOrWhiteSpace(returnMsg))//检查下发规则是否正确
                return returnMsg;

            // A non-empty result here is the exception text from writing the PLU file.
            returnMsg = GenerateTxtData(model.Goodses); //生成下发文件
            if (!string.IsNullOrEmpty(returnMsg))
            {
                return AddScaleNameInfo(returnMsg, model.Name, model.Ip);
            }

            // This must be the same path GenerateTxtData writes; the existence check covers the
            // case where it left no file behind.
            string strpluPath = SystemFilePath.DirBin + "\\TMA07PLU.txt";
            if (!File.Exists(strpluPath))
            {
                returnMsg = "请先导出所有PLU商品。";
                return AddScaleNameInfo(returnMsg, model.Name, model.Ip);
            }


            // Both ini files are deleted and then reopened in Append mode, so each run starts them
            // empty instead of adding to the previous run's lines.
            string strFileName1 = SystemFilePath.DirBin + "\\dhip.ini";
            string strFileName2 = SystemFilePath.DirBin + "\\dhplupathname.ini";

            //配置文件设置
            if (File.Exists(strFileName1))
                File.Delete(strFileName1);
            if (File.Exists(strFileName2))
                File.Delete(strFileName2);

            //ip.ini
            using (FileStream aFile = new FileStream(strFileName1, FileMode.Append))
            {
                using (StreamWriter sw = new StreamWriter(aFile, Encoding.UTF8))
                {
                    sw.WriteLine("秤型说明:" + "\t1 代表" + "\tTMBZ_5位单价条码秤");
                    sw.WriteLine("\t\t" + "2 代表" + "\tTMBZ_6位单价条码秤");
                    sw.WriteLine("\t\t" + "3 代表" + "\tTMA_07年新版条码秤");
                    sw.WriteLine("每个IP地址后面的对应该秤秤型,以空格或Tab格开");
                    sw.WriteLine("");
                    sw.WriteLine("IP地址" + "\t\t" + "秤型");

                    // Each IP gets its own line with type 3 after a tab; an empty Ips list leaves
                    // only the explanatory header lines.
                    foreach (string strIp in model.Ips)
                    {
                        sw.WriteLine(strIp + "\t3");
                    }
                }
            }

            //dhplupathname.ini中进行PLU路径的设置

            using (System.IO.FileStream aFile = new System.IO.FileStream(strFileName2, System.IO.FileMode.Append))
            {
                using (StreamWriter sw = new StreamWriter(aFile, System.Text.Encoding.UTF8))
                {
                    sw.WriteLine("PLU路径说明:" + "\t在下面的_PLU_PATH_后写入要下载的PLU路径名和文件名");
                    sw.WriteLine("");
                    // The path written after the _PLU_PATH_ key is the absolute path of the PLU
                    // file generated earlier.
                    sw.WriteLine("_PLU_PATH_" + "\t" + strpluPath);
                }
            }

            // DownExe's text replaces returnMsg; on success it is empty and still passes through
            // AddScaleNameInfo.
            returnMsg = DownExe();
            returnMsg = AddScaleNameInfo(returnMsg, model.Name, model.Ip);

            return returnMsg;
        }
        private string DownExe()
        {
            string strResult = string.Empty;
            // A result of 0 yields an empty string, -1 to -6 each map to one message ending in a
            // newline, and any other code gives a generic text without one; for example -4 is
            // reported as the path in dhplupathname.ini naming no existing file.
            switch (dhSendPluDefault())
            {
                case -6:
                    strResult = strResult + "通信中存在异常, 发送后,未收到秤返回信息(可能秤型号不对,对发送信息未作出响应)" + "\n";
                    break;
                case -5:
                    strResult = strResult + "Plu文本为空或设置错误" + "\n";
                    break;
                case -4:
                    strResult = strResult + "dhplupathname.ini中读取的路径不对,所指向的Plu文件不存在" + "\n";
                    break;
                case -3:
                    strResult = strResult + "dhplupathname.ini为空或者设置错误，检查安装目录不可有中文，请修正" + "\n";
                    break;
                case -2:
                    strResult = strResult + "dhpluversion.int为空或者设置错误" + "\n";
                    break;
                case -1:
                    strResult = strResult + "dhip.ini为空或者设置错误" + "\n";
                    break;
                case 0:
                    break;
                default:
                    strResult = strResult + "配置错误";
                    break;
            }
            return strResult;
        }

        /// <summary>
        /// 生成下发数据
        /// </summary>
        private string GenerateTxtData(List<Item> goodses)
        {
            string returnMsg = string.Empty;
            // Same path that DownPlu checks and writes into dhplupathname.ini.
            string strFileName = SystemFilePath.DirBin + "\\TMA07PLU.txt";
            try
            {
                if (File.Exists(strFileName))
                    File.Delete(strFileName);

                using (FileStream aFile = new FileStream(strFileName, FileMode.Append))
                {
                    using (StreamWriter sw = new StreamWriter(aFile, Encoding.Default))
                    {
                        foreach (var goods in goodses)
                        {
                            string models = string.Empty;

                            // Example: weighplu "12" with a converted price of 3.5 starts the
                            // record "1P0012A0000012000350". PadLeft never truncates, so a
                            // weighplu longer than 4 or 7 digits widens the record instead of
                            // being cut.
                            models = "1P" + goods.weighplu.PadLeft(4,'0');
                            models += "A";
                            models += goods.weighplu.PadLeft(7, '0');
                            // Convert.ToInt32 on a decimal rounds half to even: 3.5 becomes 350
                            // cents, and 12.345 becomes 1234.5 and then 1234.
                            decimal saleprice = Convert.ToInt32(UnitConverWeightAndPrice.LssusPrice(goods.id, goods.goodsunitname, goods.saleprice) * 100);
                            models += saleprice.ToString().PadLeft(6, '0');
                            // The flag is 0 only for pricetype 0; any other price type writes 1.
                            models += ((goods.pricetype != 0 ? 1 : 0).ToString());
                            models += "00";//销售方式
                            models += "00";//等级
                            models += "00";//种类
                            // The clamp writes back into the item in the caller's list, so after
                            // this call its expirationdate reads 999; the field holds three
                            // digits.
                            if (goods.expirationdate > 999)
                                goods.expirationdate = 999;
                            models += goods.expirationdate.ToString().PadLeft(3, '0');
                            models += "27";//部门号
                            models += "00";//折扣标注
                            // These constant zero fields keep the fixed width up to the "##"
                            // separator, after which the name runs to the end of the line.
                            models += "0000000000000";
                            models += "00000";
                            models += "00";
                            models += "00";
                            models += "00";
                            models += "00";
                            models += "00";
                            models += "00";//顿量包装
                            models += "00";//顿量包装
                            models += "00";//顿量包装
                            models += "00";//顿量包装
                            models += "00";//顿量包装
                            models += "00";//顿量包装
                            models += "00";//顿量包装
                            models += "##";

                            // A name with a specification becomes "name(spec)" and is cut to its
                            // first 12 UTF-16 characters, so "Apples(Large)" becomes
                            // "Apples(Large" without the closing bracket.
                            if (goods.parentid != 0 && !string.IsNullOrEmpty(goods.standardname))
                            {
                                string goodsName = goods.goodsname.ToString() + "(" + goods.standardname.ToString() + ")";
                                models += goodsName.Length > 12 ? goodsName.Substring(0, 12) : goodsName;
                            }
                            else
                                models += goods.goodsname.ToString().Length > 12 ? goods.goodsname.Substring(0, 12) : goods.goodsname;
                            sw.WriteLine(models);
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                // The catch wraps the whole loop, so an exception on one item ends the file at
                // that item and returns the full exception text.
                returnMsg = ex.ToString();
            }

            return returnMsg;
        }

        public override string MakeHotKey(MakeHotKeyModel model)
        {
            return "大华称暂不支持热键下发";
        }




    }
}
