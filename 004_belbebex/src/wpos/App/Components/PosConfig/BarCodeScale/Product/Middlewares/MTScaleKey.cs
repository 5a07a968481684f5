/*
 * Sends goods and preset-key data to networked scales by writing a chain of XML files into
 * SystemFilePath.DirBin and running them through the native METTLERTOLEDO calls. Task.xml points
 * to DeviceList.xml, which points to TestScaleDataFile.xml, which points to
 * TestCommandDataFile.xml holding the items or keys. GenerateTxtData writes the task and item
 * files and deletes DeviceList.xml; DownPlu then writes DeviceList.xml per IP and runs the task,
 * so it depends on GenerateTxtData running first. MakeHotKey writes all four files itself for one
 * IP. One instance uses a single task ID fixed when it is created, and caught failures are logged
 * or returned as text.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Xml;
using log4net;
using belbebex.pos.constant;
using belbebex.pos.goods.models;
using belbebex.wpos.App.Common.PosPublic;
using belbebex.wpos.App.Components.ComSerialPort;
using belbebex.wpos.App.Components.PosConfig.BarCodeScale.Models;

namespace belbebex.wpos.App.Components.PosConfig.BarCodeScale.Product.Middlewares
{
    public class MTScaleKey : IBaseBarCodeScale
    {
        /// <summary>
        /// Stores the model twice: as the enum, which picks DepartmentID, and as text for the
        /// ScaleType element. TrimStart('_') strips the underscore that lets an enum name start
        /// with a digit, so _8442 becomes "8442" while RL00 stays "RL00".
        /// </summary>
        public MTScaleKey(MTScaleKeyType mtScaleKeyType)
        {
            _mtScaleKeyType = mtScaleKeyType;
            _mtScaleKeyTypeString = mtScaleKeyType.ToString().TrimStart('_');
        }

        /// <summary>
        /// 下发数据
        /// </summary>
        public string DownPlu(DownDataModel model)
        {
            // Returns null when every IP succeeds. Otherwise it returns one line per failing IP,
            // or the full exception text if something outside the per-IP handling throws. Because
            // msg starts as null, msg += strErrorInfo yields just the error lines. A null
            // model.Ips makes the foreach throw, and the outer catch returns that exception.
            string msg = null;

            try
            {
                // Only DeviceList.xml is written here; Task.xml and the scale and command data
                // files it chains to come from GenerateTxtData.
                var sPath = SystemFilePath.DirBin + "\\DeviceList.xml";
                // One XmlDocument serves every IP: on later passes Load replaces its contents with
                // the file saved on the previous pass.
                XmlDocument xmlDoc = new XmlDocument();
                int index = 0;
                // Collects a line per failing device so that one bad IP does not stop the others
                // from being tried.
                var strErrorInfo = string.Empty;
                foreach (var ip in model.Ips)
                {
                    // After the first pass creates the file, later IPs take this branch, so only
                    // the NetworkParams Address changes between devices. A file left from an
                    // earlier run is patched the same way and keeps its old ScaleType;
                    // GenerateTxtData deletes the file so that the first IP rebuilds it.
                    if (File.Exists(sPath))
                    {
                        // The chained SelectSingleNode calls expect the
                        // Devices/Scale/ConnectParams/NetworkParams path that the else branch
                        // writes. If any node is missing, the null result throws, the outer catch
                        // takes over, and the remaining IPs are skipped.
                        xmlDoc.Load(sPath);
                        ((XmlElement)xmlDoc.SelectSingleNode("Devices").SelectSingleNode("Scale").SelectSingleNode("ConnectParams").SelectSingleNode("NetworkParams")).SetAttribute("Address", ip);
                        // Saved before the native call so that the task reads this IP's address
                        // from disk.
                        xmlDoc.Save(sPath);
                    }
                    else
                    {
                        // Builds the device entry for this IP: DeviceID and ScaleNo of 1,
                        // ScaleType from the constructor, a network connection on port 3001, two
                        // decimal digits, and TestScaleDataFile.xml as its data file.
                        XmlDeclaration xmldecl;
                        xmldecl = xmlDoc.CreateXmlDeclaration("1.0", "UTF-8", null);
                        xmlDoc.AppendChild(xmldecl);
                        XmlElement xmlRoot;
                        xmlRoot = xmlDoc.CreateElement("Devices");
                        xmlDoc.AppendChild(xmlRoot);
                        XmlElement xmlRootChild;
                        xmlRootChild = xmlDoc.CreateElement("Scale");
                        xmlRoot.AppendChild(xmlRootChild);

                        XmlElement xmlRootChildChild1;
                        xmlRootChildChild1 = xmlDoc.CreateElement("DeviceID");
                        xmlRootChildChild1.InnerXml = "1";
                        xmlRootChild.AppendChild(xmlRootChildChild1);

                        XmlElement xmlRootChildChild2;
                        xmlRootChildChild2 = xmlDoc.CreateElement("ScaleNo");
                        xmlRootChildChild2.InnerXml = "1";
                        xmlRootChild.AppendChild(xmlRootChildChild2);

                        XmlElement xmlRootChildChild3;
                        xmlRootChildChild3 = xmlDoc.CreateElement("ScaleType");
                        // ScaleType is the trimmed enum name, e.g. "8442" for _8442 or "RL00" for
                        // RL00.
                        xmlRootChildChild3.InnerXml = _mtScaleKeyTypeString;
                        xmlRootChild.AppendChild(xmlRootChildChild3);

                        XmlElement xmlRootChildChild4;
                        xmlRootChildChild4 = xmlDoc.CreateElement("ConnectType");
                        xmlRootChildChild4.InnerXml = "Network";
                        xmlRootChild.AppendChild(xmlRootChildChild4);

                        XmlElement xmlRootChildChild5;
                        xmlRootChildChild5 = xmlDoc.CreateElement("ConnectParams");
                        // InnerXml parses this string as markup, so the ip text becomes the
                        // Address attribute of a parsed NetworkParams element.
                        xmlRootChildChild5.InnerXml = "<NetworkParams Type=\"Network\" Address=\"" + ip + "\" Port=\"3001\"/>";
                        xmlRootChild.AppendChild(xmlRootChildChild5);

                        XmlElement xmlRootChildChild6;
                        xmlRootChildChild6 = xmlDoc.CreateElement("DecimalDigits");
                        xmlRootChildChild6.InnerXml = "2";
                        xmlRootChild.AppendChild(xmlRootChildChild6);

                        XmlElement xmlRootChildChild7;
                        xmlRootChildChild7 = xmlDoc.CreateElement("DataFile");
                        // DataFile links this device to TestScaleDataFile.xml, which
                        // GenerateTxtData writes along with the command file it names.
                        xmlRootChildChild7.InnerXml = "TestScaleDataFile.xml";
                        xmlRootChild.AppendChild(xmlRootChildChild7);

                        xmlDoc.Save(sPath);
                    }


                    // Per-IP try: a failure in the native calls or in reading their reply is
                    // recorded for this IP, and the loop moves on to the next address.
                    try
                    {
                        // StringToHGlobalAnsi copies each string into unmanaged ANSI memory for
                        // the native call; each block is released with FreeHGlobal further down.
                        IntPtr taskId, configFilePath, configFileDirectory;
                        taskId = Marshal.StringToHGlobalAnsi(_taskid);
                        configFilePath = Marshal.StringToHGlobalAnsi(SystemFilePath.DirBin + "\\Task.xml");
                        configFileDirectory = Marshal.StringToHGlobalAnsi(SystemFilePath.DirBin);
                        // Runs the task described by Task.xml, which names DeviceList.xml and so
                        // the device just written. The bool result is ignored here; success is
                        // judged by the status query that follows.
                        METTLERTOLEDO.ExecuteTaskInFile(taskId, configFilePath, configFileDirectory, true);


                        //查询信息
                        IntPtr queryTaskId = Marshal.StringToHGlobalAnsi("<MTTask><TaskID>" + _taskid + "</TaskID><TaskType>98</TaskType></MTTask>");
                        // Asks for the status of the same task ID with a TaskType 98 request, and
                        // copies the ANSI reply into a managed string before parsing it as
                        // MTTaskResult.
                        string strResult = Marshal.PtrToStringAnsi(METTLERTOLEDO.QueryTask(queryTaskId));
                        MTTaskResult mTTask = CommonXmlHelper.Deserialize<MTTaskResult>(typeof(MTTaskResult), strResult);
                        // A device counts as done only when ReturnCode is "OK" and TaskStatus is
                        // "Complete"; any other pair adds an error line that carries the
                        // ReturnCode.
                        if (mTTask.ReturnCode == "OK" && mTTask.TaskStatus == "Complete")
                        {
                            index++;
                        }
                        else
                        {
                            strErrorInfo += "设备:" + ip + " 下发失败,原因" + mTTask.ReturnCode + "\n";
                        }

                        // Frees the four unmanaged strings once the reply has been copied out into
                        // strResult.
                        Marshal.FreeHGlobal(taskId);
                        Marshal.FreeHGlobal(configFilePath);
                        Marshal.FreeHGlobal(configFileDirectory);
                        Marshal.FreeHGlobal(queryTaskId);
                    }
                    catch (Exception ex)
                    {
                        // Records the exception message for this IP only; the loop continues with
                        // the next address.
                        strErrorInfo += "设备:" + ip + " 下发失败,原因:" + ex.Message + "\n";
                    }
                }



                if (!string.IsNullOrEmpty(strErrorInfo))
                {
                    // Set only when some device failed; when every IP succeeds, msg stays null.
                    msg += strErrorInfo;
                }

            }
            catch (Exception ex)
            {
                // Replaces any collected lines with the full exception text, e.g. when model.Ips
                // is null or DeviceList.xml cannot be loaded or saved.
                msg = ex.ToString();
            }

            return msg;

        }


        /// <summary>
        /// 生成数据
        /// </summary>
        public string GenerateTxtData(List<Item> mGoods)
        {
            // Writes Task.xml, TestScaleDataFile.xml and TestCommandDataFile.xml for mGoods
            // without contacting any scale. Returns an empty string on success. Only a failure
            // while building the command file is returned; failures in the first two files are
            // just logged. A null mGoods makes the foreach throw and comes back as that
            // exception's text, while an empty list yields a Data element with no items.
            string msg = string.Empty;

            // Deleting DeviceList.xml makes the next DownPlu take its create branch, so the device
            // entry gets this instance's ScaleType instead of keeping one from an older file. This
            // delete sits outside any try, so an IO error here reaches the caller.
            var deviceListPath = SystemFilePath.DirBin + "\\DeviceList.xml";
            if (File.Exists(deviceListPath))
            {
                File.Delete(deviceListPath);
            }

            try
            {
                // _strFilePath is the same Task.xml path saved below, so the old task file is
                // removed before it is rewritten.
                if (File.Exists(_strFilePath))
                {
                    File.Delete(_strFilePath);
                }
                //生成Task.xml、TestScaleDataFile.xml、TestCommandDataFile.xml
                //Task.xml
                XmlDocument xmlDoc = new XmlDocument();
                XmlDeclaration xmldecl;
                xmldecl = xmlDoc.CreateXmlDeclaration("1.0", "UTF-8", null);
                xmlDoc.AppendChild(xmldecl);
                XmlElement xmlRoot;
                // The task holds TaskID from _taskid, TaskType 0, TaskAction 123 and
                // DeviceList.xml as its data file. DownPlu and MakeHotKey run and query this same
                // TaskID.
                xmlRoot = xmlDoc.CreateElement("MTTask");
                xmlDoc.AppendChild(xmlRoot);

                XmlElement tt1;
                tt1 = xmlDoc.CreateElement("TaskID");
                tt1.InnerXml = _taskid;
                xmlRoot.AppendChild(tt1);

                XmlElement tt2;
                tt2 = xmlDoc.CreateElement("TaskType");
                tt2.InnerXml = "0";
                xmlRoot.AppendChild(tt2);

                XmlElement tt3;
                tt3 = xmlDoc.CreateElement("TaskAction");
                tt3.InnerXml = "123";
                xmlRoot.AppendChild(tt3);

                XmlElement tt4;
                tt4 = xmlDoc.CreateElement("DataFile");
                tt4.InnerXml = "DeviceList.xml";
                xmlRoot.AppendChild(tt4);

                XmlElement tt5;
                tt5 = xmlDoc.CreateElement("OutputFile");
                // OutputFile is the DirBin folder itself, the same directory later passed to
                // ExecuteTaskInFile as the config directory.
                tt5.InnerXml = SystemFilePath.DirBin;
                xmlRoot.AppendChild(tt5);

                string sPath = SystemFilePath.DirBin + "\\Task.xml";
                xmlDoc.Save(sPath);
            }
            catch (Exception ex)
            {
                // Only logged: the method goes on to the data files and still returns empty if
                // they succeed.
                log.Error("Task.xml生成错误", ex);
            }

            #region 生成TestSCaleDataFile.xml

            try
            {
                var strPath = SystemFilePath.DirBin + "\\TestScaleDataFile.xml";
                if (File.Exists(strPath))
                {
                    File.Delete(strPath);
                }

                XmlDocument xmlDoc = new XmlDocument();
                XmlDeclaration xmldecl;
                xmldecl = xmlDoc.CreateXmlDeclaration("1.0", "UTF-8", null);
                xmlDoc.AppendChild(xmldecl);
                XmlElement xmlRoot;
                // A single Item command with Control Update, pointing at TestCommandDataFile.xml,
                // where the goods list is written.
                xmlRoot = xmlDoc.CreateElement("Commands");
                xmlDoc.AppendChild(xmlRoot);

                XmlElement xmlRootChild;
                xmlRootChild = xmlDoc.CreateElement("Command");
                xmlRoot.AppendChild(xmlRootChild);

                XmlElement xmlRootChildChild1;
                xmlRootChildChild1 = xmlDoc.CreateElement("CommandText");
                xmlRootChildChild1.InnerXml = "Item";
                xmlRootChild.AppendChild(xmlRootChildChild1);

                XmlElement xmlRootChildChild2;
                xmlRootChildChild2 = xmlDoc.CreateElement("CommandID");
                // CommandID is the current time to the second, taken when this file is built,
                // unlike the TaskID that is fixed when the instance is created.
                xmlRootChildChild2.InnerXml = DateTime.Now.ToString("yyyy-MM-ddHHmmss");
                xmlRootChild.AppendChild(xmlRootChildChild2);

                XmlElement xmlRootChildChild3;
                xmlRootChildChild3 = xmlDoc.CreateElement("Control");
                xmlRootChildChild3.InnerXml = "Update";
                xmlRootChild.AppendChild(xmlRootChildChild3);

                XmlElement xmlRootChildChild4;
                xmlRootChildChild4 = xmlDoc.CreateElement("DataFile");
                xmlRootChildChild4.InnerXml = "TestCommandDataFile.xml";
                xmlRootChild.AppendChild(xmlRootChildChild4);
                var sPath = SystemFilePath.DirBin + "\\TestScaleDataFile.xml";
                xmlDoc.Save(sPath);
            }
            catch (Exception ex)
            {
                log.Error("TestScaleDataFile.xml生成错误", ex);
            }

            #endregion

            #region 生成TestCommandDataFile.xml

            try
            {
                var strPath = SystemFilePath.DirBin + "\\TestCommandDataFile.xml";
                if (File.Exists(strPath))
                {
                    File.Delete(strPath);
                }

                XmlDocument xmlDoc = new XmlDocument();
                XmlDeclaration xmldecl;
                xmldecl = xmlDoc.CreateXmlDeclaration("1.0", "UTF-8", null);
                xmlDoc.AppendChild(xmldecl);

                XmlElement tt2;
                tt2 = xmlDoc.CreateElement("Data");
                xmlDoc.AppendChild(tt2);

                // Each goods model becomes one Item with a PLU, an alternative id, a name, two
                // date offsets, one base price, label format 1 and a barcode id.
                foreach (var goodsModel in mGoods)
                {
                    XmlElement tt4;
                    tt4 = xmlDoc.CreateElement("Item");
                    tt2.AppendChild(tt4);

                    XmlElement tt5;
                    tt5 = xmlDoc.CreateElement("PLU");
                    // weighplu is reused as PLU, AlternativeItemID and BarcodeID, so all three
                    // match for every item.
                    tt5.InnerXml = goodsModel.weighplu;
                    tt4.AppendChild(tt5);

                    XmlElement tt7;
                    tt7 = xmlDoc.CreateElement("DepartmentID");
                    // Only the RL00 model gets DepartmentID 27; every other model gets 0.
                    tt7.InnerXml = _mtScaleKeyType == MTScaleKeyType.RL00 ? "27" : "0";
                    tt4.AppendChild(tt7);

                    XmlElement tt10;
                    tt10 = xmlDoc.CreateElement("AlternativeItemIDs");
                    tt4.AppendChild(tt10);

                    XmlElement tt11;
                    tt11 = xmlDoc.CreateElement("AlternativeItemID");
                    tt11.InnerXml = goodsModel.weighplu;
                    tt10.AppendChild(tt11);

                    XmlElement tt18;
                    tt18 = xmlDoc.CreateElement("Descriptions");
                    tt4.AppendChild(tt18);

                    XmlElement tt19;
                    tt19 = xmlDoc.CreateElement("Description");
                    // The name is goodsname, or goodsname(standardname) for an item with a
                    // non-zero parentid and a non-empty standardname. For example, goodsname
                    // Apple, standardname 500g and parentid 8 give Apple(500g).
                    try
                    {
                        string goodsName = "";
                        if (goodsModel.parentid != 0 && !string.IsNullOrEmpty(goodsModel.standardname))
                        {
                            goodsName = goodsModel.goodsname.ToString() + "(" + goodsModel.standardname.ToString() + ")";
                        }
                        else
                        {
                            goodsName = goodsModel.goodsname.ToString();
                        }
                        // InnerXml parses its text as markup, so a bare & would throw. Removing it
                        // keeps the name loadable, e.g. A&B becomes AB.
                        if (goodsName.Contains("&"))
                        {
                            goodsName = goodsName.Replace("&", "");
                        }
                        tt19.InnerXml = goodsName;
                    }
                    catch
                    {
                        // Any failure, such as a null goodsname or another markup character that
                        // InnerXml rejects, leaves the description empty instead of dropping the
                        // item.
                        tt19.InnerXml = "";
                    }
                    tt18.AppendChild(tt19);

                    XmlAttribute tt20;
                    tt20 = xmlDoc.CreateAttribute("ID");
                    // The Description attributes are fixed for every item: ID 0, Type ItemName,
                    // Index 0, plus the language code.
                    tt20.Value = "0";
                    tt19.Attributes.Append(tt20);

                    XmlAttribute tt21;
                    tt21 = xmlDoc.CreateAttribute("Language");
                    tt21.Value = "zho";
                    tt19.Attributes.Append(tt21);

                    XmlAttribute tt22;
                    tt22 = xmlDoc.CreateAttribute("Type");
                    tt22.Value = "ItemName";
                    tt19.Attributes.Append(tt22);

                    XmlAttribute tt23;
                    tt23 = xmlDoc.CreateAttribute("Index");
                    tt23.Value = "0";
                    tt19.Attributes.Append(tt23);

                    XmlElement tt24;
                    tt24 = xmlDoc.CreateElement("Dates");

                    XmlElement tt35;
                    tt35 = xmlDoc.CreateElement("Dateoffset");
                    XmlAttribute tt36;
                    tt36 = xmlDoc.CreateAttribute("Type");
                    tt36.Value = "SellBy";
                    tt35.Attributes.Append(tt36);

                    XmlAttribute tt37;
                    tt37 = xmlDoc.CreateAttribute("UnitOfOffset");
                    tt37.Value = "day";
                    tt35.Attributes.Append(tt37);

                    XmlAttribute tt38;
                    tt38 = xmlDoc.CreateAttribute("PrintFormat");
                    tt38.Value = "YYMMDD";
                    tt35.Attributes.Append(tt38);

                    XmlAttribute tt39;
                    tt39 = xmlDoc.CreateAttribute("PrintEnabled");
                    tt39.Value = "true";
                    tt35.Attributes.Append(tt39);

                    // The SellBy offset takes expirationdate as its text, counted in the day unit
                    // set above; the PackedDate offset below is always 0.
                    tt35.InnerXml = goodsModel.expirationdate.ToString();
                    tt24.AppendChild(tt35);

                    XmlElement tt36_1;
                    tt36_1 = xmlDoc.CreateElement("Dateoffset");
                    XmlAttribute tt37_1;
                    tt37_1 = xmlDoc.CreateAttribute("Type");
                    tt37_1.Value = "PackedDate";
                    tt36_1.Attributes.Append(tt37_1);

                    XmlAttribute tt38_1;
                    tt38_1 = xmlDoc.CreateAttribute("UnitOfOffset");
                    tt38_1.Value = "day";
                    tt36_1.Attributes.Append(tt38_1);

                    XmlAttribute tt39_1;
                    tt39_1 = xmlDoc.CreateAttribute("PrintFormat");
                    tt39_1.Value = "YYMMDD";
                    tt36_1.Attributes.Append(tt39_1);

                    XmlAttribute tt40_1;
                    tt40_1 = xmlDoc.CreateAttribute("PrintEnabled");
                    tt40_1.Value = "true";
                    tt36_1.Attributes.Append(tt40_1);

                    // The PackedDate offset is fixed at 0 for every item.
                    tt36_1.InnerXml = "0";
                    tt24.AppendChild(tt36_1);

                    tt4.AppendChild(tt24);

                    XmlElement tt40;
                    tt40 = xmlDoc.CreateElement("ItemPrices");
                    tt4.AppendChild(tt40);

                    XmlElement tt41;
                    tt41 = xmlDoc.CreateElement("ItemPrice");
                    // The base price comes from UnitConverWeightAndPrice.LssusPrice, given the
                    // goods id, unit name and sale price, and is written with decimal's default
                    // ToString.
                    decimal pricePlu = UnitConverWeightAndPrice.LssusPrice(goodsModel.id, goodsModel.goodsunitname, goodsModel.saleprice);
                    tt41.InnerXml = pricePlu.ToString();
                    tt40.AppendChild(tt41);

                    XmlAttribute tt42;
                    tt42 = xmlDoc.CreateAttribute("Index");
                    tt42.Value = "0";
                    tt41.Attributes.Append(tt42);

                    XmlAttribute tt43;
                    tt43 = xmlDoc.CreateAttribute("ValueTypeCode");
                    tt43.Value = "BasePrice";
                    tt41.Attributes.Append(tt43);

                    XmlAttribute tt44;
                    tt44 = xmlDoc.CreateAttribute("UnitOfMeasureCode");
                    // A pricetype of 0 prices the item per KGM; any other value prices it per PCS.
                    tt44.Value = goodsModel.pricetype == 0 ? "KGM" : "PCS";
                    tt41.Attributes.Append(tt44);

                    XmlAttribute tt45;
                    tt45 = xmlDoc.CreateAttribute("PriceOverrideFlag");
                    // The override and discount flags are always true, with Quantity 0 and
                    // Currency CNY.
                    tt45.Value = "true";
                    tt41.Attributes.Append(tt45);

                    XmlAttribute tt46;
                    tt46 = xmlDoc.CreateAttribute("DiscountFlag");
                    tt46.Value = "true";
                    tt41.Attributes.Append(tt46);

                    XmlAttribute tt47;
                    tt47 = xmlDoc.CreateAttribute("Quantity");
                    tt47.Value = "0";
                    tt41.Attributes.Append(tt47);

                    XmlAttribute tt48;
                    tt48 = xmlDoc.CreateAttribute("Currency");
                    tt48.Value = "CNY";
                    tt41.Attributes.Append(tt48);

                    XmlElement tt49;
                    tt49 = xmlDoc.CreateElement("LabelFormats");
                    tt4.AppendChild(tt49);

                    XmlElement tt50;
                    tt50 = xmlDoc.CreateElement("LabelFormatID");
                    // Every item uses label format 1 at index 0.
                    tt50.InnerXml = "1";
                    tt49.AppendChild(tt50);

                    XmlAttribute tt51;
                    tt51 = xmlDoc.CreateAttribute("Index");
                    tt51.Value = "0";
                    tt50.Attributes.Append(tt51);

                    XmlElement tt52;
                    tt52 = xmlDoc.CreateElement("Barcodes");
                    tt4.AppendChild(tt52);

                    XmlElement tt53;
                    tt53 = xmlDoc.CreateElement("BarcodeID");
                    tt53.InnerXml = goodsModel.weighplu;
                    tt52.AppendChild(tt53);
                }

                // Saved only after every item is built, so an exception in any item leaves the
                // command file deleted and unwritten, and sets msg.
                var sPath = SystemFilePath.DirBin + "\\TestCommandDataFile.xml";
                xmlDoc.Save(sPath);

            }
            catch (Exception ex)
            {
                // This is the only failure the method returns; it replaces the empty default with
                // the full exception text.
                msg = ex.ToString();
            }

            #endregion

            return msg;
        }


        /// <summary>
        /// 下发预制键
        /// </summary>
        public string MakeHotKey(MakeHotKeyModel model)
        {
            // Builds all four files for a single scale and sends model.HotKeyInfo as preset keys.
            // Returns null when the task query reports OK and Complete, and a message otherwise.
            // Failures in Task.xml, DeviceList.xml or TestScaleDataFile.xml return at once, while
            // a failure in the command file is only logged and the task still runs.
            string msg = null;
            try
            {

                // Ip is the first entry of model.Ips, or an empty string when that list is null or
                // empty, so at most one device receives the keys.
                var ip = model.Ip;

                try
                {
                    // Task.xml is rebuilt here with the same content GenerateTxtData writes, so
                    // this method does not need an earlier GenerateTxtData call.
                    var strPath = SystemFilePath.DirBin + "\\Task.xml";
                    if (File.Exists(strPath))
                    {
                        File.Delete(strPath);
                    }

                    XmlDocument xmlDoc = new XmlDocument();
                    XmlDeclaration xmldecl;
                    xmldecl = xmlDoc.CreateXmlDeclaration("1.0", "UTF-8", null);
                    xmlDoc.AppendChild(xmldecl);

                    XmlElement xmlRoot;
                    xmlRoot = xmlDoc.CreateElement("MTTask");
                    xmlDoc.AppendChild(xmlRoot);

                    XmlElement tt1;
                    tt1 = xmlDoc.CreateElement("TaskID");
                    tt1.InnerXml = _taskid;
                    xmlRoot.AppendChild(tt1);

                    XmlElement tt2;
                    tt2 = xmlDoc.CreateElement("TaskType");
                    tt2.InnerXml = "0";
                    xmlRoot.AppendChild(tt2);

                    XmlElement tt3;
                    tt3 = xmlDoc.CreateElement("TaskAction");
                    tt3.InnerXml = "123";
                    xmlRoot.AppendChild(tt3);

                    XmlElement tt4;
                    tt4 = xmlDoc.CreateElement("DataFile");
                    tt4.InnerXml = "DeviceList.xml";
                    xmlRoot.AppendChild(tt4);

                    XmlElement tt5;
                    tt5 = xmlDoc.CreateElement("OutputFile");
                    tt5.InnerXml = SystemFilePath.DirBin;
                    xmlRoot.AppendChild(tt5);
                    var sPath = SystemFilePath.DirBin + "\\Task.xml";
                    xmlDoc.Save(sPath);
                }
                catch (Exception ex)
                {
                    // Returns before any native call is made, since the task file was deleted or
                    // not fully written.
                    string sMsg = "Task.xml生成错误: " + ex.Message;
                    log.Error("Task.xml生成错误", ex);
                    return sMsg;
                }

                //生成DeviceList.xml
                #region 生成DeviceList.xml
                try
                {
                    // The entry is rebuilt from scratch for the single ip, rather than patched as
                    // in DownPlu's load branch.
                    var strPath = SystemFilePath.DirBin + "\\DeviceList.xml";
                    if (File.Exists(strPath))
                    {
                        File.Delete(strPath);
                    }

                    XmlDocument xmlDoc = new XmlDocument();
                    XmlDeclaration xmldecl;
                    xmldecl = xmlDoc.CreateXmlDeclaration("1.0", "UTF-8", null);
                    xmlDoc.AppendChild(xmldecl);
                    XmlElement xmlRoot;
                    xmlRoot = xmlDoc.CreateElement("Devices");
                    xmlDoc.AppendChild(xmlRoot);

                    XmlElement xmlRootChild;
                    xmlRootChild = xmlDoc.CreateElement("Scale");
                    xmlRoot.AppendChild(xmlRootChild);

                    XmlElement xmlRootChildChild1;
                    xmlRootChildChild1 = xmlDoc.CreateElement("DeviceID");
                    xmlRootChildChild1.InnerXml = "1";
                    xmlRootChild.AppendChild(xmlRootChildChild1);

                    XmlElement xmlRootChildChild2;
                    xmlRootChildChild2 = xmlDoc.CreateElement("ScaleNo");
                    xmlRootChildChild2.InnerXml = "1";
                    xmlRootChild.AppendChild(xmlRootChildChild2);

                    XmlElement xmlRootChildChild3;
                    xmlRootChildChild3 = xmlDoc.CreateElement("ScaleType");
                    xmlRootChildChild3.InnerXml = _mtScaleKeyTypeString;
                    xmlRootChild.AppendChild(xmlRootChildChild3);

                    XmlElement xmlRootChildChild4;
                    xmlRootChildChild4 = xmlDoc.CreateElement("ConnectType");
                    xmlRootChildChild4.InnerXml = "Network";
                    xmlRootChild.AppendChild(xmlRootChildChild4);

                    XmlElement xmlRootChildChild5;
                    xmlRootChildChild5 = xmlDoc.CreateElement("ConnectParams");
                    // With no IPs in the model, ip is the empty string and the Address attribute
                    // is empty.
                    xmlRootChildChild5.InnerXml = "<NetworkParams Type=\"Network\" Address=\"" + ip.ToString() + "\" Port=\"3001\"/>";
                    xmlRootChild.AppendChild(xmlRootChildChild5);

                    XmlElement xmlRootChildChild6;
                    xmlRootChildChild6 = xmlDoc.CreateElement("DecimalDigits");
                    xmlRootChildChild6.InnerXml = "2";
                    xmlRootChild.AppendChild(xmlRootChildChild6);

                    XmlElement xmlRootChildChild7;
                    xmlRootChildChild7 = xmlDoc.CreateElement("DataFile");
                    xmlRootChildChild7.InnerXml = "TestScaleDataFile.xml";
                    xmlRootChild.AppendChild(xmlRootChildChild7);
                    var sPath = SystemFilePath.DirBin + "\\DeviceList.xml";
                    xmlDoc.Save(sPath);
                }
                catch (Exception ex)
                {
                    msg = "DeviceList.xml生成错误: " + ex.Message;
                    log.Error("DeviceList.xml生成错误", ex);
                    return msg;
                }

                #endregion

                try
                {
                    //生成 TestScaleDataFile.xml
                    var strPath = SystemFilePath.DirBin + "\\TestScaleDataFile.xml";
                    if (File.Exists(strPath))
                    {
                        File.Delete(strPath);
                    }

                    XmlDocument xmlDoc = new XmlDocument();
                    XmlDeclaration xmldecl;
                    xmldecl = xmlDoc.CreateXmlDeclaration("1.0", "UTF-8", null);
                    xmlDoc.AppendChild(xmldecl);
                    XmlElement xmlRoot;
                    xmlRoot = xmlDoc.CreateElement("Commands");
                    xmlDoc.AppendChild(xmlRoot);

                    XmlElement xmlRootChild;
                    xmlRootChild = xmlDoc.CreateElement("Command");
                    xmlRoot.AppendChild(xmlRootChild);

                    XmlElement xmlRootChildChild1;
                    xmlRootChildChild1 = xmlDoc.CreateElement("CommandText");
                    // CommandText is PresetDefinition here instead of Item, so the same file chain
                    // carries preset keys rather than goods.
                    xmlRootChildChild1.InnerXml = "PresetDefinition";
                    xmlRootChild.AppendChild(xmlRootChildChild1);

                    XmlElement xmlRootChildChild2;
                    xmlRootChildChild2 = xmlDoc.CreateElement("CommandID");
                    xmlRootChildChild2.InnerXml = DateTime.Now.ToString("yyyy-MM-ddHHmmss");
                    xmlRootChild.AppendChild(xmlRootChildChild2);

                    XmlElement xmlRootChildChild3;
                    xmlRootChildChild3 = xmlDoc.CreateElement("Control");
                    xmlRootChildChild3.InnerXml = "Update";
                    xmlRootChild.AppendChild(xmlRootChildChild3);

                    XmlElement xmlRootChildChild4;
                    xmlRootChildChild4 = xmlDoc.CreateElement("DataFile");
                    xmlRootChildChild4.InnerXml = "TestCommandDataFile.xml";
                    xmlRootChild.AppendChild(xmlRootChildChild4);
                    var sPath = SystemFilePath.DirBin + "\\TestScaleDataFile.xml";
                    xmlDoc.Save(sPath);
                }
                catch (Exception ex)
                {
                    msg = "TestScaleDataFile.xml生成错误: " + ex.Message;
                    log.Error("TestScaleDataFile.xml生成错误", ex);
                    return msg;
                }


                //生成TestCommandDataFile.xml
                try
                {
                    var strPath = SystemFilePath.DirBin + "\\TestCommandDataFile.xml";
                    if (File.Exists(strPath))
                    {
                        File.Delete(strPath);
                    }

                    XmlDocument xmlDoc = new XmlDocument();
                    XmlDeclaration xmldecl;
                    xmldecl = xmlDoc.CreateXmlDeclaration("1.0", "UTF-8", null);
                    xmlDoc.AppendChild(xmldecl);

                    XmlElement tt2;
                    tt2 = xmlDoc.CreateElement("Data");
                    xmlDoc.AppendChild(tt2);


                    // One PresetDefinition per HotKeyInfo, each on page 1 with type PLU, carrying
                    // the key number, its row and column, and strPLU as the destination.
                    foreach (var kv in model.HotKeyInfo)
                    {
                        XmlElement xmlRootChild4;
                        xmlRootChild4 = xmlDoc.CreateElement("PresetDefinition");
                        tt2.AppendChild(xmlRootChild4);

                        XmlElement xmlRootChild4Child0;
                        xmlRootChild4Child0 = xmlDoc.CreateElement("PresetPage");
                        xmlRootChild4.AppendChild(xmlRootChild4Child0);

                        XmlElement xmlRootChild4Child01;
                        xmlRootChild4Child01 = xmlDoc.CreateElement("ID");
                        xmlRootChild4Child01.InnerXml = "1";
                        xmlRootChild4Child0.AppendChild(xmlRootChild4Child01);

                        XmlElement xmlRootChild4Child1;
                        xmlRootChild4Child1 = xmlDoc.CreateElement("PresetKey");
                        xmlRootChild4.AppendChild(xmlRootChild4Child1);

                        XmlElement xmlRootChild4Child1Child1;
                        xmlRootChild4Child1Child1 = xmlDoc.CreateElement("PageID");
                        xmlRootChild4Child1Child1.InnerXml = "1";
                        xmlRootChild4Child1.AppendChild(xmlRootChild4Child1Child1);

                        XmlElement xmlRootChild4Child1Child2;
                        xmlRootChild4Child1Child2 = xmlDoc.CreateElement("Type");
                        xmlRootChild4Child1Child2.InnerXml = "PLU";
                        xmlRootChild4Child1.AppendChild(xmlRootChild4Child1Child2);

                        XmlElement xmlRootChild4Child1Child3;
                        xmlRootChild4Child1Child3 = xmlDoc.CreateElement("KeyNo");
                        xmlRootChild4Child1Child3.InnerXml = kv.strHotkey.ToString();
                        xmlRootChild4Child1.AppendChild(xmlRootChild4Child1Child3);

                        XmlElement xmlRootChild4Child1Child3_1;
                        xmlRootChild4Child1Child3_1 = xmlDoc.CreateElement("Row");
                        // Row and column split the key number by tens. Key 23 gives row 23/10+1 =
                        // 3 and column 23%10 = 3, key 10 gives row 2 and column 0, and key 7 gives
                        // row 1 and column 7. A non-numeric strHotkey makes Convert.ToInt32 throw
                        // into the catch below, so the command file is not saved.
                        xmlRootChild4Child1Child3_1.InnerXml = ((Convert.ToInt32(kv.strHotkey) / 10) + 1).ToString();
                        xmlRootChild4Child1.AppendChild(xmlRootChild4Child1Child3_1);

                        XmlElement xmlRootChild4Child1Child3_2;
                        xmlRootChild4Child1Child3_2 = xmlDoc.CreateElement("Column");
                        xmlRootChild4Child1Child3_2.InnerXml = (Convert.ToInt32(kv.strHotkey) % 10).ToString();
                        xmlRootChild4Child1.AppendChild(xmlRootChild4Child1Child3_2);

                        XmlElement xmlRootChild4Child1Child3_3;
                        xmlRootChild4Child1Child3_3 = xmlDoc.CreateElement("Level");
                        xmlRootChild4Child1Child3_3.InnerXml = "1";
                        xmlRootChild4Child1.AppendChild(xmlRootChild4Child1Child3_3);

                        XmlElement xmlRootChild4Child1Child3_4;
                        xmlRootChild4Child1Child3_4 = xmlDoc.CreateElement("KeyCount");
                        // Level 1 and KeyCount 77 are written unchanged for every key.
                        xmlRootChild4Child1Child3_4.InnerXml = "77";
                        xmlRootChild4Child1.AppendChild(xmlRootChild4Child1Child3_4);

                        XmlElement xmlRootChild4Child2;
                        xmlRootChild4Child2 = xmlDoc.CreateElement("Destination");
                        // strPLU is the destination of the key; its DepartmentID attribute is
                        // fixed at 1, unlike the 27 or 0 written for goods items.
                        xmlRootChild4Child2.InnerXml = kv.strPLU.ToString();
                        xmlRootChild4Child1.AppendChild(xmlRootChild4Child2);

                        XmlAttribute tToledoEndXmlHK2;
                        tToledoEndXmlHK2 = xmlDoc.CreateAttribute("DepartmentID");
                        tToledoEndXmlHK2.Value = "1";
                        xmlRootChild4Child2.Attributes.Append(tToledoEndXmlHK2);

                        XmlElement xmlRootChild4Child2_1;
                        xmlRootChild4Child2_1 = xmlDoc.CreateElement("Title");
                        // The title is a fixed string of four spaces, not a goods name.
                        xmlRootChild4Child2_1.InnerXml = "    ";
                        xmlRootChild4Child1.AppendChild(xmlRootChild4Child2_1);

                        XmlAttribute tToledoEndXmlHK3;
                        tToledoEndXmlHK3 = xmlDoc.CreateAttribute("Language");
                        tToledoEndXmlHK3.Value = "zho";
                        xmlRootChild4Child2_1.Attributes.Append(tToledoEndXmlHK3);
                    }


                    var sPath = SystemFilePath.DirBin + "\\TestCommandDataFile.xml";
                    xmlDoc.Save(sPath);

                }
                catch (Exception ex)
                {
                    // Only logged: execution goes on to the native call even when the command file
                    // was not written.
                    log.Error("MakeHotKey 错误", ex);
                }

                //下发预制键
                IntPtr taskId = Marshal.StringToHGlobalAnsi(_taskid);
                IntPtr configFilePath = Marshal.StringToHGlobalAnsi(SystemFilePath.DirBin + "\\Task.xml");
                IntPtr configFileDirectory = Marshal.StringToHGlobalAnsi(SystemFilePath.DirBin);
                // Runs Task.xml, which reaches the preset keys through DeviceList.xml and
                // TestScaleDataFile.xml. The bool result is only logged; success is decided by the
                // query that follows.
                bool bRes = METTLERTOLEDO.ExecuteTaskInFile(taskId, configFilePath, configFileDirectory, true);
                log.Debug("托利多下发：" + bRes.ToString());

                //查询信息
                IntPtr queryTaskId = Marshal.StringToHGlobalAnsi("<MTTask><TaskID>" + _taskid + "</TaskID><TaskType>98</TaskType></MTTask>");
                // PtrToStringAnsi copies the reply before the four unmanaged strings are freed, so
                // strResult stays usable after the FreeHGlobal calls.
                string strResult = Marshal.PtrToStringAnsi(METTLERTOLEDO.QueryTask(queryTaskId));
                Marshal.FreeHGlobal(taskId);
                Marshal.FreeHGlobal(configFilePath);
                Marshal.FreeHGlobal(configFileDirectory);
                Marshal.FreeHGlobal(queryTaskId);

                MTTaskResult mTTask = CommonXmlHelper.Deserialize<MTTaskResult>(typeof(MTTaskResult), strResult);
                // A ReturnCode other than OK, or a TaskStatus other than Complete, yields a
                // failure message that carries the ReturnCode.
                if (mTTask.ReturnCode != "OK" || mTTask.TaskStatus != "Complete")
                {
                    msg = "预制键下发失败，原因：" + mTTask.ReturnCode;
                }

            }
            catch (Exception ex)
            {
                // Catches anything else, such as a failure in the native calls or in deserializing
                // the reply, logs it and returns its message.
                msg = "错误，请联系服务人员进行反馈" + ex.Message;
                log.Error("MakeHotKey 错误", ex);
            }
            return msg;
        }


        /// <summary>
        /// Path of Task.xml; GenerateTxtData deletes this file before writing a new one.
        /// </summary>
        private readonly string _strFilePath = SystemFilePath.DirBin + "\\Task.xml";

        private static readonly ILog log = LogManager.GetLogger(typeof(MTScaleKey));

        /// <summary>
        /// Set once in the constructor. The trimmed name fills ScaleType in DeviceList.xml, and the
        /// enum decides DepartmentID in GenerateTxtData.
        /// </summary>
        private string _mtScaleKeyTypeString;

        private MTScaleKeyType _mtScaleKeyType;

        /// <summary>
        /// 下发型号
        /// </summary>
        public enum MTScaleKeyType
        {
            /// <summary>
            /// Unknown is 0 and the rest follow in order. Names that begin with a digit carry a
            /// leading underscore, which the constructor strips before writing ScaleType.
            /// </summary>
            Unknown = 0,
            I15 = 1,
            bTwin = 2,
            _8442 = 3,
            RL00 = 4,
            bCom = 5,
            bPro = 6,
            bMobile = 7,
            bPlus = 8,
            Freshbase = 9,
            Etica = 10,
            Apollo = 11
        }

        /// <summary>
        /// Set once when the instance is created, as year-month-day followed by hour, minute and
        /// second with no separator. Every Task.xml and status query from this instance uses this
        /// value, so DownPlu and MakeHotKey query the task they just ran.
        /// </summary>
        private readonly string _taskid = DateTime.Now.ToString("yyyy-MM-ddHHmmss");
    }
}
