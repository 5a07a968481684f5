/*
 * Sends goods and hot-key layouts to scales through the native AclasSDK.dll, by writing
 * tab-separated UTF-16 text files in SystemFilePath.DirBin and handing each file to the
 * synchronous AclasSDK_Sync_ExecTaskA_PB call. DownPlu checks the request with CheckDownPlu, has
 * GenerateTxtData write PLU Demo.txt, then places the per-IP sends between AclasSDK_Initialize and
 * AclasSDK_Finalize and collects per-device failures in strDJPLUMsg. MakeHotKey keeps the same
 * initialize, send, finalize order for a single IP, sending HotKey.txt with data type 3 instead of
 * 0. The callback delegate and OnProgressEvent match the asynchronous AclasSDK_ExecTaskA
 * signature, which the synchronous path does not use.
 */
using System;

using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using log4net;
using belbebex.pos.constant;
using belbebex.pos.goods.models;
using UnitConverWeightAndPrice = belbebex.wpos.App.Common.PosPublic.UnitConverWeightAndPrice;
using belbebex.wpos.App.Components.PosConfig.BarCodeScale.Models;
using TASSDKDeviceInfo = belbebex.wpos.App.POS.PosConfig.HardWareConfig.FrmNewHotKey.TASSDKDeviceInfo;

namespace belbebex.wpos.App.Components.PosConfig.BarCodeScale.Product
{
    public class DingJian : BaseBarCodeScale
    {
        private const string LibraryName = "AclasSDK.dll";
        private const int ASSDK_ProtocolType_None = 0;
        private const int ASSDK_Err_Success = 0;
        private const int ASSDK_Err_Progress = 1;
        private const int ASSDK_Err_Terminate = 2;
        private const int ASSDK_ProcType_Down = 0;
        private static readonly ILog _log = LogManager.GetLogger(typeof(DingJian));

        /// <summary>
        /// Instance field that DownPlu clears before each run. Device failures add up only within
        /// a single DownPlu call.
        /// </summary>
        private string strDJPLUMsg = string.Empty;
        /// <summary>
        /// GenerateTxtData writes this file and the SDK reads it by full path; DownPlu also checks
        /// that it exists before sending.
        /// </summary>
        private readonly string _strFilePathPLUDemo = SystemFilePath.DirBin + "\\PLU Demo.txt";
        private readonly string strFilePathHotKey = SystemFilePath.DirBin + "\\HotKey.txt";

        #region 顶尖称接口

        /// <summary>
        /// The synchronous send takes the scale address as a string plus the path of the file to
        /// upload; DownPlu and MakeHotKey treat a return of 0 as success and pass 0 for port,
        /// protocol and process type.
        /// </summary>
        [DllImport(LibraryName)]
        public static extern int AclasSDK_Sync_ExecTaskA_PB(
            string Addr,
            uint Port,
            uint ProtocolType,
            uint ProcType,
            uint DataType,
            string FileName);

        /// <summary>
        /// Pointer here is System.Reflection.Pointer with a default of null; both callers invoke it
        /// with no argument.
        /// </summary>
        [DllImport(LibraryName)]
        public static extern bool AclasSDK_Initialize(Pointer Adjuct = null);

        /// <summary>
        /// Unlike the synchronous send, this call and AclasSDK_ExecTaskA take the address as a
        /// uint, and this one fills the TASSDKDeviceInfo passed by reference.
        /// </summary>
        [DllImport(LibraryName, CharSet = CharSet.Ansi)]
        public static extern bool AclasSDK_GetDevicesInfo(
            uint Addr,
            uint Port,
            uint ProtocolType,
            ref TASSDKDeviceInfo DeviceInfo);

        /// <summary>
        /// Callback shape passed to AclasSDK_ExecTaskA; StdCall lets the native side invoke it
        /// through a plain function pointer.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate void TASSDKOnProgressEvent(
            uint nErrorCode,
            uint Index,
            uint Total,
            IntPtr lpUserData);

        [DllImport(LibraryName)]
        public static extern IntPtr AclasSDK_ExecTaskA(
            uint Addr,
            uint Port,
            uint ProtocolType,
            uint ProcType,
            uint DataType,
            string FileName,
            TASSDKOnProgressEvent OnProgress,
            Pointer lpUserData);

        [DllImport(LibraryName)]
        public static extern void AclasSDK_WaitForTask(IntPtr TaskHandle);

        [DllImport(LibraryName)]
        public static extern void AclasSDK_Finalize();


        #endregion

        //顶尖称方法
        public override string DownPlu(DownDataModel model)
        {
            string returnMsg = CheckDownPlu(model);

            if (!string.IsNullOrWhiteSpace(returnMsg))//检查下发规则是否正确
                return returnMsg;

            // GenerateTxtData has already passed its result through AddScaleNameInfo, so a failure
            // from it is returned as is.
            returnMsg = GenerateTxtData(model); //生成下发文件

            if (!string.IsNullOrWhiteSpace(returnMsg))
                return returnMsg;

            // Guards the send in case generation produced no file.
            if (!File.Exists(_strFilePathPLUDemo))
            {
                returnMsg = "请先导出所有PLU商品。";
                return AddScaleNameInfo(returnMsg, model.Name, model.Ip);
            }

            try
            {
                // An exception from Initialize or the data-type conversion skips the loop and
                // reaches the outer catch, which replaces returnMsg with the exception message.
                AclasSDK_Initialize();

                // Convert.ToUInt32("0000") is 0, the data type used for the goods file; MakeHotKey
                // uses 3 for the key file.
                uint DataType = Convert.ToUInt32("0000");

                int num = 0;
                strDJPLUMsg = string.Empty;

                // Each IP has its own try, so one scale's exception or non-zero return is recorded
                // as a line and the loop moves on; for example, if scale B returns 5, the line
                // "设备:B 下发失败!" is appended with a newline.
                foreach (string strIp in model.Ips)
                {
                    try
                    {
                        string Addr = strIp; //电子秤 IP
                        string FileName = _strFilePathPLUDemo; //路径
                        int iRetVal = AclasSDK_Sync_ExecTaskA_PB(Addr, 0, 0, 0, DataType, FileName);

                        _log.Info("顶尖下发：返回值" + iRetVal.ToString());

                        if (iRetVal == 0)
                        {
                            num = num + 1;
                            _log.Info("顶尖下发成功：返回值" + iRetVal.ToString());
                        }
                        else
                        {
                            strDJPLUMsg = strDJPLUMsg + "设备:" + strIp + " 下发失败!\n";
                        }
                    }
                    catch (System.Exception ex)
                    {
                        _log.Error("DownPlu 错误", ex);
                        strDJPLUMsg = strDJPLUMsg + "设备:" + strIp + " 原因:" + ex.Message + "!\n";
                    }
                }

                // Finalize runs once after all IPs, pairing the single Initialize above.
                AclasSDK_Finalize();

                if (!string.IsNullOrEmpty(strDJPLUMsg))
                {
                    returnMsg += strDJPLUMsg;
                }
            }
            catch (System.Exception ex)
            {
                returnMsg = ex.Message;
                _log.Error("顶尖称下发失败", ex);
            }

            // Every path past file generation returns through AddScaleNameInfo, including an empty
            // success message.
            return AddScaleNameInfo(returnMsg, model.Name, model.Ip);
        }

        /// <summary>
        /// 生成下发数据
        /// </summary>
        private string GenerateTxtData(DownDataModel model)
        {
            string returnMsg = string.Empty;
            try
            {
                // Deleting first and then opening in Append mode gives a fresh file on each run.
                if (File.Exists(_strFilePathPLUDemo))
                    File.Delete(_strFilePathPLUDemo);

                using (FileStream aFile = new FileStream(_strFilePathPLUDemo, FileMode.Append))
                {
                    // Encoding.Unicode writes UTF-16 little-endian, and StreamWriter puts its byte
                    // order mark at the start of the new file.
                    using (StreamWriter sw = new StreamWriter(aFile, Encoding.Unicode))
                    {
                        // The second argument binds to the WriteLine(format, arg) overload; the
                        // header has no placeholders, so it is written as is. Its trailing tab
                        // leaves a 60th, unnamed column after DiscountFlag.
                        sw.WriteLine("ID\t" +
                                     "ItemCode\t" +
                                     "DepartmentID\t" +
                                     "GroupID\t" +
                                     "Name1\t" +
                                     "Name2\t" +
                                     "Name3\t" +
                                     "Price\t" +
                                     "UnitID\t" +
                                     "BarcodeType1\t" +
                                     "BarcodeType2\t" +
                                     "Label1ID\t" +
                                     "Label2ID\t" +
                                     "ProducedDate\t" +
                                     "FreshnessDate\t" +
                                     "ValidDate\t" +
                                     "PackageType\t" +
                                     "PackageWeight\t" +
                                     "PackagePrice\t" +
                                     "PackageRange\t" +
                                     "PackageDays\t" +
                                     "PackageHours\t" +
                                     "Text1ID\t" +
                                     "Text2ID\t" +
                                     "Text3ID\t" +
                                     "Text4ID\t" +
                                     "Text5ID\t" +
                                     "Text6ID\t" +
                                     "Text7ID\t" +
                                     "Text8ID\t" +
                                     "DiscountID\t" +
                                     "DiscountRate\t" +
                                     "HalfDiscount\t" +
                                     "QuarterDiscount\t" +
                                     "TareID\t" +
                                     "TareValue\t" +
                                     "IceID\t" +
                                     "ICEValue\t" +
                                     "OriginID\t" +
                                     "TraceabilityID\t" +
                                     "LimitPrice\t" +
                                     "Tax1\t" +
                                     "Tax2\t" +
                                     "Tax3\t" +
                                     "Tax4\t" +
                                     "Flag1\t" +
                                     "Flag2\t" +
                                     "Flag3\t" +
                                     "ProducedDateRule\t" +
                                     "FreshnessDateFrom\t" +
                                     "ValidDateFrom\t" +
                                     "PackageDateFrom\t" +
                                     "SpeedCode\t" +
                                     "Position1\t" +
                                     "SalesCategory\t" +
                                     "DiscountBeginTime\t" +
                                     "DiscountEndTime\t" +
                                     "DiscountPrice\t" +
                                     "DiscountFlag\t", Encoding.Unicode);
                        // One line per item, with values in header order separated by tabs; an
                        // empty Goodses list leaves only the header.
                        foreach (var goods in model.Goodses)
                        {
                            string strItem = string.Empty;

                            //weighplu
                            strItem = goods.weighplu;

                            // ID and ItemCode both get weighplu unchanged, with no padding.
                            strItem += "\t" + goods.weighplu; //weighplu

                            strItem += "\t" + "27"; //部门 

                            strItem += "\t" + "1"; //组 

                            // Every space is removed before the 12-character cut, so "Red  Apple"
                            // with specification "Big Box" becomes "RedApple(Big" after
                            // truncation.
                            if (goods.parentid != 0 && !string.IsNullOrEmpty(goods.standardname))
                            {
                                string strNameTemp = goods.goodsname.Replace("  ", "").Replace(" ", "").ToString() + "(" + goods.standardname.Replace("  ", "").Replace(" ", "").ToString() + ")";
                                strItem += "\t" + (strNameTemp.Length > 12 ? strNameTemp.Substring(0, 12) : strNameTemp);
                            }
                            else
                                strItem += "\t" + (goods.goodsname.Replace("  ", "").Replace(" ", "").ToString().Length > 12 ? goods.goodsname.Replace("  ", "").Replace(" ", "").Substring(0, 12) : goods.goodsname.Replace("  ", "").Replace(" ", ""));

                            // A bare tab adds an empty column, so Name2 and Name3 stay blank.
                            strItem += "\t";//Name2
                            strItem += "\t";//Name3

                            // The price is written as the decimal's own text in the current
                            // culture, not as integer cents as in the other formats.
                            decimal price = UnitConverWeightAndPrice.LssusPrice(goods.id, goods.goodsunitname, goods.saleprice);
                            strItem += "\t" + price.ToString(); //Price

                            // UnitID is 4 for pricetype 0 and 10 for every other type, the same
                            // mapping RongDa uses for WeightUnit.
                            strItem += "\t" + (goods.pricetype == 0 ? 4 : 10).ToString();//重量单位 

                            // BarcodeType1 is 12 for amount codes and 17 otherwise.
                            if (model.IsAmountCode)
                            {
                                strItem += "\t" + 12;//编码类型1
                            }
                            else
                            {
                                strItem += "\t" + 17;//编码类型1
                            }

                            strItem += "\t" + 0;//编码类型2


                            // The Label1ID column receives the model's ScaleCode.
                            strItem += "\t" + model.ScaleCode.ToString(); //秤码
                            strItem += "\t" + 0;//Label2ID
                            // Every item gets the same fixed ProducedDate literal.
                            strItem += "\t" + "2014/9/22 15:06:00";//ProducedDate
                            strItem += "\t" + 0; //FreshnessDate


                            // ValidDate takes expirationdate without the 999 or 365 limits applied
                            // in the other formats.
                            strItem += "\t" + goods.expirationdate.ToString(); //保质期

                            // The PackageType column carries 0 for pricetype 0 and 1 otherwise.
                            strItem += "\t" + (goods.pricetype == 0 ? "0" : "1"); //0为称重商品 1为计件商品

                            // Counted by position, these 28 zeros fill PackageWeight through Tax4.
                            strItem += "\t" + 0;//PackageWeight
                            strItem += "\t" + 0;
                            strItem += "\t" + 0;
                            strItem += "\t" + 0;
                            strItem += "\t" + 0;
                            strItem += "\t" + 0;
                            strItem += "\t" + 0;
                            strItem += "\t" + 0;
                            strItem += "\t" + 0;
                            strItem += "\t" + 0;
                            strItem += "\t" + 0;
                            strItem += "\t" + 0;
                            strItem += "\t" + 0;
                            strItem += "\t" + 0;
                            strItem += "\t" + 0;
                            strItem += "\t" + 0;
                            strItem += "\t" + 0;
                            strItem += "\t" + 0;
                            strItem += "\t" + 0;
                            strItem += "\t" + 0;
                            strItem += "\t" + 0;
                            strItem += "\t" + 0;
                            strItem += "\t" + 0;
                            strItem += "\t" + 0;
                            strItem += "\t" + 0;
                            strItem += "\t" + 0;
                            strItem += "\t" + 0;
                            strItem += "\t" + 0;

                            // By position, 60 falls in Flag1 and the following 240 in Flag2.
                            strItem += "\t" + 60;

                            strItem += "\t" + 240;

                            // These 13 zeros fill Flag3 through DiscountFlag plus the unnamed
                            // trailing column.
                            strItem += "\t" + 0;
                            strItem += "\t" + 0;
                            strItem += "\t" + 0;
                            strItem += "\t" + 0;
                            strItem += "\t" + 0;
                            strItem += "\t" + 0;
                            strItem += "\t" + 0;
                            strItem += "\t" + 0;
                            strItem += "\t" + 0;
                            strItem += "\t" + 0;
                            strItem += "\t" + 0;
                            strItem += "\t" + 0;
                            strItem += "\t" + 0;

                            sw.WriteLine(strItem);
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                // The catch wraps the whole loop, so an exception can leave the file partly
                // written; the full exception text is returned.
                returnMsg = ex.ToString();
            }

            // AddScaleNameInfo is applied here even when returnMsg is empty.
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


            // As in GenerateTxtData, delete then Append gives a fresh file.
            if (File.Exists(strFilePathHotKey))
                File.Delete(strFilePathHotKey);

            using (FileStream aFile = new FileStream(strFilePathHotKey, FileMode.Append))
            {
                using (StreamWriter sw = new StreamWriter(aFile, Encoding.Unicode))
                {
                    sw.WriteLine("ButtonIndex\t" +
                                    "ButtonValue", Encoding.Unicode);
                    // Each row holds the key code and then the PLU number, tab-separated, under a
                    // ButtonIndex/ButtonValue header; this WriteLine also binds to the format
                    // overload.
                    foreach (var item in model.HotKeyInfo)
                    {
                        //item.strHotkey 键盘代码
                        //item.strPLU 秤PLU
                        string strItem = item.strHotkey.ToString();
                        strItem += "\t" + item.strPLU;
                        sw.WriteLine(strItem, Encoding.Unicode);
                    }
                }
            }


            // Nothing in this method catches exceptions, so a file or SDK failure reaches the
            // caller instead of becoming a message.
            AclasSDK_Initialize();

            MakeHostToDWord(model.Ip);

            uint DataType = Convert.ToUInt32("0003");

            string Addr = model.Ip;               //电子秤IP

            string vFileName = strFilePathHotKey;           //键盘PLU文件的全路径

            // Only model.Ip is sent to, not the Ips list that DownPlu walks.
            int vRetVal = AclasSDK_Sync_ExecTaskA_PB(Addr, 0, 0, 0, DataType, vFileName);


            _log.Info("顶尖下发：返回值" + vRetVal.ToString());
            if (vRetVal == 0)
            {
                _log.Info("顶尖下发成功：返回值" + vRetVal.ToString());
            }
            else
            {
                // After a passed check returnMsg is empty, so a failure leaves one line here; this
                // result is not passed through AddScaleNameInfo.
                returnMsg = returnMsg + "设备:" + Addr + " 下发失败!\n";
            }

            AclasSDK_Finalize();

            return returnMsg;

        }

        /// <summary>
        /// Matches TASSDKOnProgressEvent and logs only the error code; Index, Total and the user
        /// data are not read.
        /// </summary>
        public void OnProgressEvent(uint nErrorCode, uint Index, uint Total, IntPtr lpUserData)
        {
            _log.Info("回调函数错误码nErrorCode：" + nErrorCode.ToString());
        }


    }
}
