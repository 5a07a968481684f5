/*
 * Reads a print configuration and printer settings, and saves print, upload and sync data for the
 * logged-in cashier. GetChudaPrintSInfo loads the newest non-deleted "printconfig.pos" row from
 * the cashier database and deserializes the ChudaPrint part of its JSON. GetCurrPrintInfo uses
 * only in-memory printer lists from CurrUserLogin.CurrReadAllOpt. The three update methods find
 * the PosCashierWork row that matches the current user's login name and login time, change one or
 * two columns, and submit. Every database method opens its own connection through
 * ReadAllOpt.GetConnectionNew(0) and logs exceptions instead of rethrowing them.
 */
using Newtonsoft.Json;
using belbebex.pos.context;
using belbebex.pos.model.cashierdb;
using belbebex.pos.model.cashierdb.table;
using belbebex.wpos.App.Components.PosConfig;
using belbebex.wpos.App.Components.PosTrade;
using static belbebex.wpos.App.Components.PosTrade.CurrUserLogin;
using belbebex.wpos.App.Components.PosWeb.Util.PosOrder;
using System;
using System.Data;
using System.Data.Linq;
using System.Linq;
using PosConfigUtil = belbebex.wpos.App.Components.PosConfig.PosConfigUtil;

namespace belbebex.wpos.App.Components.PosPrintUtil
{
	public class PosPrintControlBc
	{
		public PosConfigUtil.ChudaPrintS GetChudaPrintSInfo()
		{
			// If the outer try fails before the assignment, for example because the connection
			// cannot open, callers get this empty object. If no row matches or the JSON is bad,
			// the inner catch returns null instead, so callers must handle both cases.
			PosConfigUtil.ChudaPrintS chudaPrintS = new PosConfigUtil.ChudaPrintS();
			try
			{
				using (var conn = ReadAllOpt.GetConnectionNew(0))
				{
					using (CashierDataContext cashierDataContext = new CashierDataContext(conn))
					{
						// 确保连接被打开
						if (cashierDataContext.Connection.State == System.Data.ConnectionState.Closed)
						{
							cashierDataContext.Connection.Open();
						}

						// Sorting by id descending before FirstOrDefault picks the latest matching
						// row. For example, if rows 3 and 7 both match, row 7 is used. If no row
						// matches, posConfig is null, and the dereference below throws into the
						// inner catch.
						global::belbebex.pos.model.cashierdb.table.PosConfig posConfig = (from oo in cashierDataContext.PosConfig
											   where oo.packagename == "printconfig.pos" && !Convert.ToBoolean(oo.isdeleted)
											   orderby oo.id descending
											   select oo).FirstOrDefault<global::belbebex.pos.model.cashierdb.table.PosConfig>();
						try
						{
							chudaPrintS = global::belbebex.pos.utils.JsonUtil.JsonToObject<PosConfigUtil.PosConfigS>(posConfig.config).ChudaPrint;
						}
						catch (Exception ex)
						{
							PosPrintControlBc._log.Error("获取厨打打印方案过程中产生异常：", ex);
							chudaPrintS = null;
						}
					}
					// 连接会在using块结束时自动关闭
				}
			}
			catch (Exception ex2)
			{
				PosPrintControlBc._log.Error("获取厨打打印方案过程中产生异常：", ex2);
			}
			return chudaPrintS;
		}

		public object GetCurrPrintInfo(int printerID)
		{
			object obj = new object();
			// A printer that exists but has enabled other than 1 is treated the same as a missing
			// one, and null is returned.
			Printer printer = CurrUserLogin.CurrReadAllOpt.PrinterInfo.PosPrinters.FirstOrDefault((Printer x) => x.enabled == 1 && x.id == printerID);
			if (printer == null)
			{
				obj = null;
				return null;
			}
			try
			{
				// type_id 1 to 5 select the net, USB, driver, serial or parallel detail list. Any
				// other type_id skips every branch and returns the placeholder object from the
				// first line of the method, not null. Find returns null when the chosen list has
				// no row for this printer id.
				if (printer.type_id == 1)
				{
					obj = CurrUserLogin.CurrReadAllOpt.PrinterInfo.PosPrinterNets.Find((PrinterNet x) => x.printer_id == printerID);
				}
				else if (printer.type_id == 2)
				{
					obj = CurrUserLogin.CurrReadAllOpt.PrinterInfo.PosPrinterUsbs.Find((PrinterUsb x) => x.printer_id == printerID);
				}
				else if (printer.type_id == 3)
				{
					obj = CurrUserLogin.CurrReadAllOpt.PrinterInfo.PosPrinterDrivers.Find((PrinterDriver x) => x.printer_id == printerID);
				}
				else if (printer.type_id == 4)
				{
					obj = CurrUserLogin.CurrReadAllOpt.PrinterInfo.PosPrinterSerials.Find((PrinterSerial x) => x.printer_id == printerID);
				}
				else if (printer.type_id == 5)
				{
					obj = CurrUserLogin.CurrReadAllOpt.PrinterInfo.PosPrinterParallels.Find((PrinterParallel x) => x.printer_id == printerID);
				}
			}
			catch (Exception ex)
			{
				PosPrintControlBc._log.Error("获取当前打印机过程中产生异常：", ex);
				obj = null;
			}
			return obj;
		}

		public void UpdateCashierLogoutInfo(string json, string jsonLocal)
		{
			try
			{
				using (var conn = ReadAllOpt.GetConnectionNew(0))
				{
					using (CashierDataContext cashierDataContext = new CashierDataContext(conn))
					{
						// 确保连接被打开
						if (cashierDataContext.Connection.State == System.Data.ConnectionState.Closed)
						{
							cashierDataContext.Connection.Open();
						}

						// The row is matched on an exact login name and login time. If no row is
						// found, nothing is written and nothing is logged.
						string sEmpCode = ServiceLocator.CurrentUser.LoginName;
						DateTime tLoginTime = ServiceLocator.CurrentUser.LoginTime;
						PosCashierWork posCashierWork = cashierDataContext.PosCashierWork.Where(cw => cw.empcode == sEmpCode && cw.loginat == tLoginTime).FirstOrDefault();
						if (posCashierWork != null)
						{
							PosPrintControlBc._log.Debug("找到收银员登录信息");
							// A null or empty argument leaves the stored column unchanged. json is
							// compressed with DownloadPosOrder.Zip before it is stored, while
							// jsonLocal is stored as it is. Unlike the two methods below, this
							// update does not take ReadAllOpt._dbLock.
							if (!string.IsNullOrEmpty(json))
							{
								posCashierWork.customizeprint = DownloadPosOrder.Zip(json);
							}
							if (!string.IsNullOrEmpty(jsonLocal))
							{
								posCashierWork.transferprint = jsonLocal;
							}
							PosPrintControlBc._log.Debug("准备更新收银员交班信息");
							cashierDataContext.SubmitChanges();
							PosPrintControlBc._log.Debug("成功更新收银员交班信息");
						}
					}
				}
			}
			catch (Exception ex)
			{
				PosPrintControlBc._log.Error("更新收银员登录信息时数据库出现异常。", ex);
			}
		}

		public void UpdateCashierUploadInfo(string uploadJson)
		{
			// Holding ReadAllOpt._dbLock for the whole connect, query and submit sequence
			// serializes this write with other code that locks the same object.
			lock (ReadAllOpt._dbLock)
			{
				try
				{
					using (var conn = ReadAllOpt.GetConnectionNew(0))
					{
						using (CashierDataContext cashierDataContext = new CashierDataContext(conn))
						{
							// 确保连接被打开
							if (cashierDataContext.Connection.State == System.Data.ConnectionState.Closed)
							{
								cashierDataContext.Connection.Open();
							}

							string sEmpCode = ServiceLocator.CurrentUser.LoginName;
							DateTime tLoginTime = ServiceLocator.CurrentUser.LoginTime;
							PosCashierWork posCashierWork = cashierDataContext.PosCashierWork.Where(cw => cw.empcode == sEmpCode && cw.loginat == tLoginTime).FirstOrDefault();
							if (posCashierWork != null)
							{
								PosPrintControlBc._log.Debug("找到收银员登录信息");
								// SubmitChanges still runs when uploadJson is empty. In that case
								// the row has no changes, so the existing uploaddata is kept.
								if (!string.IsNullOrEmpty(uploadJson))
								{
									posCashierWork.uploaddata = uploadJson;
								}
								PosPrintControlBc._log.Debug("准备更新收银员交班对帐上传数据");
								cashierDataContext.SubmitChanges();
								PosPrintControlBc._log.Debug("成功更新收银员交班对帐上传数据");
							}
						}
					}
				}
				catch (Exception ex)
				{
					PosPrintControlBc._log.Error("更新收银员交班对帐上传数据时数据库出现异常。", ex);
				}
			}
		}

		public void UpdateCashierUploadSync()
		{
			lock (ReadAllOpt._dbLock)
			{
				try
				{
					using (var conn = ReadAllOpt.GetConnectionNew(0))
					{
						using (CashierDataContext cashierDataContext = new CashierDataContext(conn))
						{
							// 确保连接被打开
							if (cashierDataContext.Connection.State == System.Data.ConnectionState.Closed)
							{
								cashierDataContext.Connection.Open();
							}

							string sEmpCode = ServiceLocator.CurrentUser.LoginName;
							DateTime tLoginTime = ServiceLocator.CurrentUser.LoginTime;
							PosCashierWork posCashierWork = cashierDataContext.PosCashierWork.Where(cw => cw.empcode == sEmpCode && cw.loginat == tLoginTime).FirstOrDefault();
							if (posCashierWork != null)
							{
								// DateTime.Now stores local machine time as the last sync mark. It
								// is not converted to UTC.
								posCashierWork.lastsyncat = new DateTime?(DateTime.Now);
								cashierDataContext.SubmitChanges();
							}
						}
					}
				}
				catch (Exception ex)
				{
					// The message reads the user again from ServiceLocator because sEmpCode and
					// tLoginTime are declared inside the try block and are not in scope here.
					PosPrintControlBc._log.Error(string.Concat(new string[]
					{
						"更改交班对账上传标记过程中产生异常，用户编码sEmpCode：",
						ServiceLocator.CurrentUser.LoginName,
						" 登录时间：",
						ServiceLocator.CurrentUser.LoginTime.ToString(),
						"， 异常信息"
					}), ex);
				}
			}
		}

		/// <summary>
		/// One static logger, named after this class, is shared by every method.
		/// </summary>
		private static readonly log4net.ILog _log = log4net.LogManager.GetLogger(typeof(PosPrintControlBc));
	}
}
