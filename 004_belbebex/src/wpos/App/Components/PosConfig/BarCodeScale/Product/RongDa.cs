/*
 * Sends goods and hot-key pages to scales through the Rtsdrv wrapper without an intermediate file.
 * DownPlu checks the request with CheckDownPlu, then for each IP connects with an empty session
 * name and the relative path .\system.cfg. While connected, it fills a four-slot PLU array from
 * model.Goodses, sends it with rtscaleTransferPLUCluster until every item is read, and
 * disconnects. Connect and transfer failures are gathered per device and returned under one prefix
 * through AddScaleNameInfo. MakeHotKey connects to one IP and sends up to 252 PLU numbers as three
 * pages of 84.
 */
using System;
using log4net;
using belbebex.pos.goods.models;
using UnitConverWeightAndPrice = belbebex.wpos.App.Common.PosPublic.UnitConverWeightAndPrice;
using belbebex.wpos.App.Components.PosConfig.BarCodeScale.Models;

namespace belbebex.wpos.App.Components.PosConfig.BarCodeScale.Product
{
    public class RongDa : BaseBarCodeScale
    {
        private static readonly ILog _log = LogManager.GetLogger(typeof(RongDa));

        /// <summary>
        /// 下发商品
        /// </summary>
        public override string DownPlu(DownDataModel model)
        {
            string returnMsg = CheckDownPlu(model);

            if (!string.IsNullOrWhiteSpace(returnMsg))//检查下发规则是否正确
                return returnMsg;
            //操纵容大称dll实现下发
            try
            {
                int iIndex = 0;
                string strSessionName = "";
                // The relative path resolves against the process's current directory, not the
                // executable's folder.
                string configPath = ".\\" + "system.cfg";

                string strReturn = string.Empty;
                int iFlag = 0;
                foreach (string ip in model.Ips)
                {
                    //向指定 IP 地址的秤传送，可以省去第一个参数重新配置网络的时间
                    int iRet = Rtsdrv.rtscaleConnectEx(strSessionName, configPath, ip);
                    // A negative connect result records the device and skips to the next IP.
                    if (iRet < 0)
                    {
                        strReturn += "设备:" + ip + " 连接不通\n";
                        continue;
                    }
                    // iIndex is reset for each IP, so every scale receives the whole list from
                    // item 0.
                    iIndex = 0;
                    PLU[] pluNameArr = new PLU[4];

                    // Example: 10 goods give 10/4+1 = 3 passes; iIndex runs across passes and
                    // stops the inner loop once all 10 are read.
                    int iGoodsFacade = model.Goodses.Count / 4 + 1;

                    for (int i = 0; i < iGoodsFacade; i++)
                    {
                        for (int j = 0; j < 4; j++)
                        {
                            if (iIndex == model.Goodses.Count)
                                break;
                            Item item = model.Goodses[iIndex];

                            // Only a name with a specification is prefixed with a tab and cut to
                            // 36 characters; a plain goodsname is copied whole.
                            if (item.parentid != 0 && !string.IsNullOrEmpty(item.standardname))
                            {
                                string strName = item.goodsname.ToString() + "(" + item.standardname.ToString() + ")";//多标准商品的名称
                                pluNameArr[j].Name = "\t" + (strName.Length > 36 ? strName.Substring(0, 36) : strName);
                            }
                            else
                            {
                                pluNameArr[j].Name = item.goodsname;
                            }

                            // weighplu is parsed as an int, so "0012" gives LFCode 12 and Code
                            // "12". A non-numeric value throws outside the per-batch try and ends
                            // the whole run in the outer catch.
                            pluNameArr[j].LFCode = (int)Convert.ToInt32(item.weighplu);
                            pluNameArr[j].Code = Convert.ToInt32(item.weighplu).ToString();
                            // BarCode is 2 for amount codes and 9 otherwise.
                            pluNameArr[j].BarCode = Convert.ToBoolean(model.IsAmountCode) ? 2 : 9;
                            // Cents with round-half-to-even, as in DaHua: 3.5 gives 350.
                            int price = Convert.ToInt32(UnitConverWeightAndPrice.LssusPrice(item.id, item.goodsunitname, item.saleprice) * 100);
                            pluNameArr[j].UnitPrice = price;
                            // The clamp writes back into the caller's item, so it reads 365
                            // afterwards.
                            if (item.expirationdate > 365)
                            {
                                item.expirationdate = 365;
                            }
                            pluNameArr[j].ShlefTime = item.expirationdate;
                            pluNameArr[j].WeightUnit = item.pricetype == 0 ? 4 : 10;

                            pluNameArr[j].Deptment = 27;
                            pluNameArr[j].Tare = 0;
                            pluNameArr[j].PackageType = 0;
                            pluNameArr[j].PackageWeight = 0;
                            pluNameArr[j].Tolerance = 5;
                            pluNameArr[j].Message1 = 0;
                            pluNameArr[j].Reserved = 0;
                            pluNameArr[j].Reserved1 = 0;
                            pluNameArr[j].Message2 = 1;
                            pluNameArr[j].Reserved2 = 0;
                            pluNameArr[j].MultiLabel = 0;
                            pluNameArr[j].Rebate = 0;
                            pluNameArr[j].Account = 0;
                            iIndex++;

                        }

                        // A failed batch adds a line for the device, and the next batch is still
                        // sent.
                        try
                        {
                            //实际下发函数
                            iRet = Rtsdrv.rtscaleTransferPLUCluster(pluNameArr);
                            // A non-zero result is added to the returned message, as a connect
                            // failure is.
                            if (iRet == 0)
                            {
                                _log.Debug("下传四条数据");
                            }
                            else
                            {
                                strReturn += "设备:" + ip + " 下发失败\n";
                            }
                        }
                        catch (System.Exception ex)
                        {
                            _log.Error("下传四条数据失败：", ex);
                            strReturn += "设备:" + ip + " 下发失败\n";
                        }
                    }
                    Rtsdrv.rtscaleDisConnectEx(ip);
                    iFlag++;

                }
                // All collected failure lines go out under one prefix.
                if (!string.IsNullOrEmpty(strReturn))
                {
                    returnMsg = returnMsg + "未下发成功的设备：" + strReturn;
                }
            }
            catch (System.Exception ex)
            {
                // An exception here replaces any collected failure lines with only the exception
                // message.
                returnMsg = ex.Message;
                _log.Error("容大条码秤下发失败！", ex);
            }

            returnMsg = AddScaleNameInfo(returnMsg, model.Name, model.Ip);

            return returnMsg;
        }

        public override string MakeHotKey(MakeHotKeyModel model)
        {
            string returnMsg = CheckMakeHotKey(model);

            if (!string.IsNullOrWhiteSpace(returnMsg))
                return returnMsg;

            try
            {
                string strSessionName = "";
                string configPath = ".\\" + "system.cfg";

                int iRet = Rtsdrv.rtscaleConnectEx(strSessionName, configPath, model.Ip);
                if (iRet < 0)
                {
                    // This early return skips AddScaleNameInfo.
                    returnMsg = "请检查IP地址和网络连接。";
                    return returnMsg;
                }

                // Each page has 84 slots; slots left unfilled stay 0, and all three pages are sent
                // whatever the list length.
                int[] PLU1 = new int[84];
                int[] PLU2 = new int[84];
                int[] PLU3 = new int[84];

                int iFlag = 0;

                // Only list position decides the slot and strHotkey is not read: position 100
                // lands in PLU2[16], and items past position 251 are dropped.
                foreach (HotKeyInfo item in model.HotKeyInfo)
                {
                    if (iFlag < 84)
                    {
                        PLU1[iFlag] = Convert.ToInt32(item.strPLU);
                    }
                    else if (iFlag >= 84 && iFlag < 168)
                    {
                        PLU2[iFlag - 84] = Convert.ToInt32(item.strPLU);
                    }
                    else if (iFlag < 252)
                    {
                        PLU3[iFlag - 168] = Convert.ToInt32(item.strPLU);
                    }
                    iFlag++;

                }

                //实际下发函数
                Rtsdrv.rtscaleTransferHotkey(PLU1, 0);
                Rtsdrv.rtscaleTransferHotkey(PLU2, 1);
                Rtsdrv.rtscaleTransferHotkey(PLU3, 2);

                Rtsdrv.rtscaleDisConnectEx(model.Ip);
            }
            catch (System.Exception ex)
            {
                // The full exception text is returned and logged at Debug level.
                _log.Debug(ex.ToString());
                returnMsg = ex.ToString();
            }

            return returnMsg;
        }

    }
}
