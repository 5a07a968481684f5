/*
 * Runs a one-time upgrade step that moves printer settings and print plans into the printer and
 * bill-scheme tables, all inside one database transaction. It first reads the newest live
 * "printconfig.pos" JSON row. For each network, USB, driver, serial and parallel entry it creates
 * a printer through GetPrinterByNameType, inserts the matching detail row, and passes the entry's
 * id and the new printer id to UpdateLocalPrinterId. The "IsEnableCustomizePrint" option then
 * picks the source of the bill schemes: CustomizeBillPrint rows when it is "1", PosPrintPlan rows
 * otherwise. Each source row becomes one or more bill schemes built through GetBillSchemeType, and
 * the goods linked to a produce plan are moved to the new produce row. Finally a bill-type-7
 * scheme with no printer takes the printer of a bill-type-1 scheme, and the work is committed, or
 * rolled back and logged on any exception.
 */
using Newtonsoft.Json.Linq;
using belbebex.pos.extension;
using belbebex.pos.model.cashierdb;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.utils;
using belbebex.wpos.App.Components.PosTrade;
using System;
using System.Collections.Generic;
using System.Linq;
using PosConfigUtil = belbebex.wpos.App.Components.PosConfig.PosConfigUtil;

namespace belbebex.wpos.App.Components.Util
{
	public static partial class StartingUtil
	{
		/// <summary>
		/// Returns true in every path, so callers cannot tell whether the migration committed or
		/// rolled back; only the log shows it.
		/// </summary>
		private static bool ExecSQL_4_32_0_AlterOldBillAndPrinter(CashierDataContext mybasicMsg)
		{
			// The outer try exists so that a failure in BeginTransaction itself, before any
			// rollback is possible, is logged rather than thrown to the startup code.
			try
			{
				// The transaction is set on the context so that every SubmitChanges below joins
				// it; a later failure undoes all printers and schemes written so far.
				mybasicMsg.Transaction = mybasicMsg.Connection.BeginTransaction();
				try
				{
					bool isCustomizePrint = false;
					// A failure while reading this one option is swallowed and treated as "not
					// customized", so the migration falls back to the local print-plan path
					// instead of aborting.
					try
					{
						PosOpt posOpt = (from o in mybasicMsg.PosOpt
						where o.OptName == "IsEnableCustomizePrint"
						select o).FirstOrDefault<PosOpt>();
						if (posOpt != null)
						{
							// Only the exact text "1" turns customized printing on; any other
							// value, or a missing row, leaves it off.
							isCustomizePrint = (posOpt.OptValue == "1");
						}
					}
					catch
					{
						isCustomizePrint = false;
					}
					// Takes the newest non-deleted printer configuration row, chosen by highest
					// id, so older duplicates of the same package are ignored.
					belbebex.pos.model.cashierdb.table.PosConfig posConfig = (from oo in mybasicMsg.PosConfig
					where oo.packagename == "printconfig.pos" && Convert.ToBoolean(oo.isdeleted) == false
					orderby oo.id descending
					select oo).FirstOrDefault();
					// Stays null when no configuration row exists; the local-plan path still
					// passes it to GetBillSchemeType and checks it for null before reading
					// ChudaPrint.
					PosConfigUtil.PosConfigS posConfigS = null;
					if (posConfig != null)
					{
						posConfigS = JsonUtil.JsonToObject<PosConfigUtil.PosConfigS>(posConfig.config);
						if (posConfigS.WebPrint != null && posConfigS.WebPrint.Count > 0)
						{
							foreach (PosConfigUtil.WebPrintS webPrintS in posConfigS.WebPrint)
							{
								string id = webPrintS.ID;
								// State is read as an integer, and an empty State counts as "1".
								// Example: State "0" gives 1, while State "1" or an empty State
								// gives 2. A non-numeric State throws, and that rolls back the
								// whole migration.
								int states = (Convert.ToInt32((!string.IsNullOrEmpty(webPrintS.State)) ? webPrintS.State : "1") == 0) ? 1 : 2;
								// The second argument is the connection kind used throughout this
								// method: 1 network, 2 USB, 3 driver, 4 serial, 5 parallel.
								int printerId = StartingUtil.GetPrinterByNameType(mybasicMsg, 1, webPrintS.name, "", "", "", states);
								PrinterNet printerNet = new PrinterNet();
								printerNet.printer_id = printerId;
								printerNet.ip = webPrintS.host;
								// The entry's type field holds the paper width as a number; empty
								// means 0.
								printerNet.paper_width = Convert.ToInt32((!string.IsNullOrEmpty(webPrintS.type)) ? webPrintS.type : "0");
								printerNet.left_margin = 0;
								printerNet.bottom_blank_line = 0;
								mybasicMsg.PrinterNet.InsertOnSubmit(printerNet);
								// Each printer is submitted before its id is remapped, so
								// UpdateLocalPrinterId runs against stored rows.
								mybasicMsg.SubmitChanges();
								StartingUtil.UpdateLocalPrinterId(mybasicMsg, id, printerId);
							}
						}
						if (posConfigS.UProtPrint != null && posConfigS.UProtPrint.Count > 0)
						{
							foreach (PosConfigUtil.UProtPrints uprotPrint in posConfigS.UProtPrint)
							{
								string id = uprotPrint.ID;
								string[] array = uprotPrint.PrintName.Split(new char[]
								{
									':'
								});
								// The USB name is split on ':'. Example: "USB001:Receipt" gives
								// the printer name "Receipt" and the device "USB001". With no
								// colon, the whole text serves as both, and with more than one
								// colon the second part is the name.
								int printerId = StartingUtil.GetPrinterByNameType(mybasicMsg, 2, (array.Count<string>() <= 1) ? array[0] : array[1], "", "", "", 1);
								PrinterUsb printerUsb = new PrinterUsb();
								printerUsb.printer_id = printerId;
								printerUsb.usb_device = array[0];
								printerUsb.paper_width = uprotPrint.PaperType;
								printerUsb.left_margin = 0;
								printerUsb.bottom_blank_line = 0;
								mybasicMsg.PrinterUsb.InsertOnSubmit(printerUsb);
								mybasicMsg.SubmitChanges();
								StartingUtil.UpdateLocalPrinterId(mybasicMsg, id, printerId);
							}
						}
						if (posConfigS.DriverPrint != null && posConfigS.DriverPrint.Count > 0)
						{
							foreach (PosConfigUtil.DriverPrint driverPrint in posConfigS.DriverPrint)
							{
								string printID = driverPrint.PrintID;
								// Only a status equal to this exact literal counts as state 1;
								// every other status, including null, gives 2.
								int states = (driverPrint.Status == "已连接") ? 1 : 2;
								int printerId = StartingUtil.GetPrinterByNameType(mybasicMsg, 3, driverPrint.PrintName, "", "", "", states);
								PrinterDriver printerDriver = new PrinterDriver();
								printerDriver.printer_id = printerId;
								// The driver name is stored as the driver as well as used as the
								// printer name.
								printerDriver.dirver = driverPrint.PrintName;
								printerDriver.paper_width = driverPrint.PaperType;
								printerDriver.left_margin = driverPrint.leftMargin;
								printerDriver.bottom_blank_line = 0;
								mybasicMsg.PrinterDriver.InsertOnSubmit(printerDriver);
								mybasicMsg.SubmitChanges();
								StartingUtil.UpdateLocalPrinterId(mybasicMsg, printID, printerId);
							}
						}
						if (posConfigS.ComPrint != null && posConfigS.ComPrint.Count > 0)
						{
							foreach (PosConfigUtil.ComPrints comPrints in posConfigS.ComPrint)
							{
								string id = comPrints.ID;
								int states = (comPrints.State == "1") ? 1 : 2;
								int printerId = StartingUtil.GetPrinterByNameType(mybasicMsg, 4, comPrints.name, "", "", "", states);
								PrinterSerial printerSerial = new PrinterSerial();
								printerSerial.printer_id = printerId;
								// Serial paper width is 1 only when type is "1"; every other value
								// maps to 0.
								printerSerial.paper_width = ((comPrints.type == "1") ? 1 : 0);
								printerSerial.left_margin = 0;
								printerSerial.bottom_blank_line = 0;
								printerSerial.port = comPrints.Port;
								// An empty baud rate defaults to 4800 and empty data bits to 8;
								// non-numeric text throws and rolls everything back.
								printerSerial.baud_rate = Convert.ToInt32((!string.IsNullOrEmpty(comPrints.BaudRate)) ? comPrints.BaudRate : "4800");
								printerSerial.data_bits = Convert.ToInt32((!string.IsNullOrEmpty(comPrints.DataBits)) ? comPrints.DataBits : "8");
								printerSerial.parity = 0;
								printerSerial.stop_bits = 0;
								printerSerial.data_flow = 0;
								mybasicMsg.PrinterSerial.InsertOnSubmit(printerSerial);
								mybasicMsg.SubmitChanges();
								StartingUtil.UpdateLocalPrinterId(mybasicMsg, id, printerId);
							}
						}
						if (posConfigS.ParallelPrint != null && posConfigS.ParallelPrint.Count > 0)
						{
							foreach (PosConfigUtil.ParallelPrints parallelPrints in posConfigS.ParallelPrint)
							{
								string id = parallelPrints.ID;
								// Parallel printers are always created with state 1, and the port
								// is taken from the print name.
								int printerId = StartingUtil.GetPrinterByNameType(mybasicMsg, 5, parallelPrints.PrintName, "", "", "", 1);
								PrinterParallel printerParallel = new PrinterParallel();
								printerParallel.printer_id = printerId;
								printerParallel.parallel_port = parallelPrints.PrintName;
								printerParallel.paper_width = parallelPrints.PaperType;
								printerParallel.left_margin = 0;
								printerParallel.bottom_blank_line = 0;
								mybasicMsg.PrinterParallel.InsertOnSubmit(printerParallel);
								mybasicMsg.SubmitChanges();
								StartingUtil.UpdateLocalPrinterId(mybasicMsg, id, printerId);
							}
						}
					}
					// These defaults are overwritten by the option lookups below, where the second
					// argument of FindValue is the fallback when an option is absent.
					int packagePrintType = 0;
					int printDetail = 1;
					int printDistributionDetail = 1;
					List<PosOpt> options = (from o in mybasicMsg.PosOpt
					where o.Ftype == "0"
					select o).ToList<PosOpt>();
					packagePrintType = ReadAllOpt.FindValue("ChuDaPacPrnTyp", "0", options).Obj2Int(0);
					printDetail = ReadAllOpt.FindValue("IsPrintDetail", "1", options).Obj2Int(0);
					printDistributionDetail = ReadAllOpt.FindValue("IsPrintPSDetail", "1", options).Obj2Int(0);
					// Records the three option values before any scheme is written, so the log
					// keeps the inputs the schemes were built from.
					StartingUtil._log.Info(string.Format("升级方案前记录参数：ChuDaPacPrnTyp:{0},IsPrintDetail:{1},IsPrintPSDetail:{2}", packagePrintType.ToString(), printDetail.ToString(), printDistributionDetail.ToString()));
					// This query is not run here; it is enumerated only inside the customized
					// branch, and only rows of the seven listed types take part.
					IQueryable<CustomizeBillPrint> customizeBillPrints = from oo in mybasicMsg.CustomizeBillPrint
					where oo.type == "settlement" || oo.type == "advance_statement" || oo.type == "refund" || oo.type == "clear_food" || oo.type == "produce" || oo.type == "distribution" || oo.type == "exchang_check"
					select oo;
					// Goods with code "00000000" are looked up once up front; the produce case
					// uses the first one to see whether uncoded goods were part of a plan.
					List<Goods> nocodeItem = (from oo in mybasicMsg.Goods
					where oo.goodscode == "00000000"
					select oo).ToList<Goods>();
					if (isCustomizePrint)
					{
						foreach (CustomizeBillPrint cbp in customizeBillPrints)
						{
							int schemeId;
							switch (cbp.type)
							{
							case "settlement":
							{
								// A settlement row yields three schemes, settlement (1), advance
								// statement (2) and refund (3), all with the same package rule and
								// one submit at the end.
								schemeId = StartingUtil.GetBillSchemeType(mybasicMsg, 1, cbp);
								BillSchemeSettlement settlement = new BillSchemeSettlement
								{
									scheme_id = schemeId,
									goods_print_order = 0,
									package_rule = ((printDetail == 1) ? 0 : 1),
									same_goods_rule = 2
								};
								mybasicMsg.BillSchemeSettlement.InsertOnSubmit(settlement);
								schemeId = StartingUtil.GetBillSchemeType(mybasicMsg, 2, cbp);
								BillSchemeAdvanceStatement advanceStatement = new BillSchemeAdvanceStatement
								{
									scheme_id = schemeId,
									goods_print_order = 0,
									package_rule = ((printDetail == 1) ? 0 : 1),
									same_goods_rule = 2
								};
								mybasicMsg.BillSchemeAdvanceStatement.InsertOnSubmit(advanceStatement);
								schemeId = StartingUtil.GetBillSchemeType(mybasicMsg, 3, cbp);
								BillSchemeRefund refund = new BillSchemeRefund
								{
									scheme_id = schemeId,
									goods_print_order = 0,
									package_rule = ((printDetail == 1) ? 0 : 1),
									same_goods_rule = 2
								};
								mybasicMsg.BillSchemeRefund.InsertOnSubmit(refund);
								mybasicMsg.SubmitChanges();
								break;
							}
							case "advance_statement":
							{
								schemeId = StartingUtil.GetBillSchemeType(mybasicMsg, 2, cbp);
								BillSchemeAdvanceStatement advanceStatement = new BillSchemeAdvanceStatement
								{
									scheme_id = schemeId,
									goods_print_order = 0,
									package_rule = ((printDetail == 1) ? 0 : 1),
									same_goods_rule = 2
								};
								mybasicMsg.BillSchemeAdvanceStatement.InsertOnSubmit(advanceStatement);
								mybasicMsg.SubmitChanges();
								break;
							}
							case "refund":
							{
								schemeId = StartingUtil.GetBillSchemeType(mybasicMsg, 3, cbp);
								BillSchemeRefund refund = new BillSchemeRefund
								{
									scheme_id = schemeId,
									goods_print_order = 0,
									package_rule = ((printDetail == 1) ? 0 : 1),
									same_goods_rule = 2
								};
								mybasicMsg.BillSchemeRefund.InsertOnSubmit(refund);
								mybasicMsg.SubmitChanges();
								break;
							}
							case "clear_food":
							{
								schemeId = StartingUtil.GetBillSchemeType(mybasicMsg, 4, cbp);
								BillSchemeClearGoods clearGoods = new BillSchemeClearGoods
								{
									scheme_id = schemeId,
									goods_print_order = 0,
									package_rule = ((packagePrintType == 1) ? 0 : 1),
									same_goods_rule = 2
								};
								mybasicMsg.BillSchemeClearGoods.InsertOnSubmit(clearGoods);
								mybasicMsg.SubmitChanges();
								break;
							}
							case "produce":
							{
								// The old local id is kept so the goods rows that point to this
								// plan can be found and re-pointed after the new produce row
								// exists.
								var oldLocalID = cbp.localid;
								bool isProducePrint = cbp.isChuDaPrint == 1;
								bool isClearGoodsPrint = cbp.isQingDanPrint == 1;
								if (isProducePrint)
								{
									schemeId = StartingUtil.GetBillSchemeType(mybasicMsg, 5, cbp);
									int billMappingLable = 0;
									// Maps the single and whole flags onto a separate rule:
									// (0,0)→0, (0,1)→1, (1,0)→2, (1,1)→3. Any other combination
									// leaves 0.
									if (cbp.isSinglePrint == 0 && cbp.isWholePrint == 0)
									{
										billMappingLable = 0;
									}
									else if (cbp.isSinglePrint == 0 && cbp.isWholePrint == 1)
									{
										billMappingLable = 1;
									}
									else if (cbp.isSinglePrint == 1 && cbp.isWholePrint == 0)
									{
										billMappingLable = 2;
									}
									else if (cbp.isSinglePrint == 1 && cbp.isWholePrint == 1)
									{
										billMappingLable = 3;
									}
									int includeGoodsScope = 0;
									bool nocodePrint = false;
									if (nocodeItem != null && nocodeItem.Count > 0)
									{
										// Uncoded goods count as printed when a goods row links
										// the first "00000000" item to this plan's local id.
										nocodePrint = (mybasicMsg.PosPrintPlanGoodr.Count((PosPrintPlanGoodr oo) => oo.chooseid == nocodeItem[0].id && oo.newplanid == oldLocalID) > 0);
										StartingUtil._log.Info("升级厨打单自定义打印方案->nocodePrint：" + (nocodePrint ? "打印" : "不打印"));
									}
									// A name containing this marker forces uncoded goods to print,
									// whatever the lookup above found.
									if (!string.IsNullOrEmpty(cbp.name) && cbp.name.Contains("默认方案"))
									{
										nocodePrint = true;
									}
									// A named plan without the marker limits the scheme to its own
									// goods list (scope 2); plans with the marker or no name keep
									// scope 0.
									if (!string.IsNullOrEmpty(cbp.name) && !cbp.name.Contains("默认方案"))
									{
										includeGoodsScope = 2;
									}
									BillSchemeProduce produce = new BillSchemeProduce
									{
										scheme_id = schemeId,
										summary_goods = 0,
										takeaway_mapping = 1,
										no_code_print = (nocodePrint ? 0 : 1),
										order_type = ((cbp.printotherorder == 1) ? "1111" : "1000"),
										goods_print_order = ((cbp.isPrintByCategory != 1) ? 0 : 2),
										package_rule = packagePrintType,
										print_area_scope = 0,
										separate_rule = billMappingLable,
										include_goods_scope = includeGoodsScope,
										exclude_goods_scope = 0
									};
									mybasicMsg.BillSchemeProduce.InsertOnSubmit(produce);
									mybasicMsg.SubmitChanges();
									// The new produce row's id is taken as the highest id in the
									// table after the submit, so it relies on this insert being
									// the latest row.
									int newExId = mybasicMsg.BillSchemeProduce.OrderBy((BillSchemeProduce oo) => oo.id).Last<BillSchemeProduce>().id;
									if (includeGoodsScope == 2)
									{
										IQueryable<PosPrintPlanGoodr> queryable = from oo in mybasicMsg.PosPrintPlanGoodr
										where oo.idtype == new int?(1) && oo.newplanid == oldLocalID
										select oo;
										if (queryable != null)
										{
											// Goods rows of id type 1 that point to the old local
											// id are re-pointed to the new produce id as text.
											queryable.ToList<PosPrintPlanGoodr>().ForEach(delegate(PosPrintPlanGoodr o)
											{
												o.newplanid = newExId.ToString();
											});
											mybasicMsg.SubmitChanges();
										}
									}
								}
								// A produce row can also ask for a clear-goods scheme, and this
								// happens whether or not a produce scheme was created above.
								if (!isClearGoodsPrint)
								{
									break;
								}
								schemeId = StartingUtil.GetBillSchemeType(mybasicMsg, 4, cbp);
								BillSchemeClearGoods clearGoods = new BillSchemeClearGoods
								{
									scheme_id = schemeId,
									goods_print_order = 0,
									package_rule = ((packagePrintType == 1) ? 0 : 1),
									same_goods_rule = 2
								};
								mybasicMsg.BillSchemeClearGoods.InsertOnSubmit(clearGoods);
								mybasicMsg.SubmitChanges();
								break;
							}
							case "distribution":
							{
								schemeId = StartingUtil.GetBillSchemeType(mybasicMsg, 6, cbp);
								BillSchemeDistribution distribution = new BillSchemeDistribution
								{
									scheme_id = schemeId,
									goods_print_order = 0,
									package_rule = ((printDistributionDetail == 1) ? 0 : 1),
									same_goods_rule = 2,
									print_takeout = 1,
									print_shop = 1
								};
								mybasicMsg.BillSchemeDistribution.InsertOnSubmit(distribution);
								mybasicMsg.SubmitChanges();
								break;
							}
							case "exchang_check":
							{
								schemeId = StartingUtil.GetBillSchemeType(mybasicMsg, 7, cbp);
								BillSchemeExchangCheck exchangCheck = new BillSchemeExchangCheck
								{
									scheme_id = schemeId,
									goods_rule = 0
								};
								mybasicMsg.BillSchemeExchangCheck.InsertOnSubmit(exchangCheck);
								mybasicMsg.SubmitChanges();
								break;
							}
							}
						}
					}
					else
					{
						// Only plan types 0 to 2 are read; the default of -1 below then keeps any
						// plan without a type out of the switch.
						IQueryable<PosPrintPlan> printPlans = from oo in mybasicMsg.PosPrintPlan
						where oo.plantype <= 2
						select oo;
						foreach (PosPrintPlan printPlan in printPlans)
						{
							int planType = printPlan.plantype.GetValueOrDefault(-1);
							if (planType >= 0)
							{
								int schemeId = 0;
								switch (planType)
								{
								case 0:
								{
									// Plan type 0 yields four schemes: settlement, advance
									// statement, refund and distribution. This path passes the
									// printer configuration to GetBillSchemeType, unlike the
									// customized path.
									schemeId = StartingUtil.GetBillSchemeType(mybasicMsg, 1, printPlan, posConfigS);
									BillSchemeSettlement settlement = new BillSchemeSettlement
									{
										scheme_id = schemeId,
										goods_print_order = 0,
										package_rule = ((printDetail == 1) ? 0 : 1),
										same_goods_rule = 2
									};
									mybasicMsg.BillSchemeSettlement.InsertOnSubmit(settlement);
									schemeId = StartingUtil.GetBillSchemeType(mybasicMsg, 2, printPlan, posConfigS);
									BillSchemeAdvanceStatement advanceStatement = new BillSchemeAdvanceStatement
									{
										scheme_id = schemeId,
										goods_print_order = 0,
										package_rule = ((printDetail == 1) ? 0 : 1),
										same_goods_rule = 2
									};
									mybasicMsg.BillSchemeAdvanceStatement.InsertOnSubmit(advanceStatement);
									schemeId = StartingUtil.GetBillSchemeType(mybasicMsg, 3, printPlan, posConfigS);
									BillSchemeRefund refund = new BillSchemeRefund
									{
										scheme_id = schemeId,
										goods_print_order = 0,
										package_rule = ((printDetail == 1) ? 0 : 1),
										same_goods_rule = 2
									};
									mybasicMsg.BillSchemeRefund.InsertOnSubmit(refund);
									schemeId = StartingUtil.GetBillSchemeType(mybasicMsg, 6, printPlan, posConfigS);
									BillSchemeDistribution distribution = new BillSchemeDistribution
									{
										scheme_id = schemeId,
										goods_print_order = 0,
										package_rule = ((printDistributionDetail == 1) ? 0 : 1),
										same_goods_rule = 2,
										print_takeout = 1,
										print_shop = 1
									};
									mybasicMsg.BillSchemeDistribution.InsertOnSubmit(distribution);
									mybasicMsg.SubmitChanges();
									break;
								}
								case 1:
								{
									var oldLocalID = printPlan.localid;
									schemeId = StartingUtil.GetBillSchemeType(mybasicMsg, 5, printPlan, posConfigS);
									int includeGoodsScope = 0;
									if (!string.IsNullOrEmpty(printPlan.planname) && !printPlan.planname.Contains("默认方案"))
									{
										includeGoodsScope = 2;
									}
									bool nocodePrint = false;
									// SingleOrWhole 0 gives separate rule 2, 2 gives 3, and any
									// other value keeps 1. Example: SingleOrWhole 1 gives rule 1.
									int separateRule = 1;
									if (printPlan.SingleOrWhole == 0)
									{
										separateRule = 2;
									}
									else if (printPlan.SingleOrWhole == 2)
									{
										separateRule = 3;
									}
									string extrastring = printPlan.ExtraProperties;
									if (!string.IsNullOrEmpty(extrastring))
									{
										StartingUtil._log.Info("升级厨打单本地方案->extrstring：" + extrastring);
										try
										{
											// ExtraProperties is JSON; only the value of
											// ChooseUnCodeGoods is read, compared as lower-case
											// text to "true". Bad JSON is logged and treated as
											// not printing.
											JObject jobject = JsonUtil.JsonToJObject(extrastring);
											if (jobject.ContainsKey("ChooseUnCodeGoods"))
											{
												nocodePrint = (jobject["ChooseUnCodeGoods"].ToString().ToLower() == "true");
											}
										}
										catch (Exception ex)
										{
											StartingUtil._log.Error("升级厨打单本地方案->nocodePrint出错。", ex);
											nocodePrint = false;
										}
									}
									StartingUtil._log.Info("升级厨打单本地方案->nocodePrint：" + (nocodePrint ? "打印" : "不打印"));
									BillSchemeProduce produce = new BillSchemeProduce
									{
										scheme_id = schemeId,
										summary_goods = ((posConfigS != null && posConfigS.ChudaPrint != null && posConfigS.ChudaPrint.isNumSum) ? 1 : 0),
										takeaway_mapping = 1,
										no_code_print = (nocodePrint ? 0 : 1),
										order_type = ((printPlan.IsPrintOtherOrder != 0) ? "1111" : "1000"),
										goods_print_order = 0,
										package_rule = packagePrintType,
										print_area_scope = 0,
										separate_rule = separateRule,
										include_goods_scope = includeGoodsScope,
										exclude_goods_scope = 0
									};
									mybasicMsg.BillSchemeProduce.InsertOnSubmit(produce);
									mybasicMsg.SubmitChanges();
									int newExId = mybasicMsg.BillSchemeProduce.OrderBy((BillSchemeProduce oo) => oo.id).Last<BillSchemeProduce>().id;
									if (includeGoodsScope == 2)
									{
										IQueryable<PosPrintPlanGoodr> queryable2 = from oo in mybasicMsg.PosPrintPlanGoodr
										where oo.idtype == new int?(1) && oo.newplanid == oldLocalID
										select oo;
										if (queryable2 != null)
										{
											queryable2.ToList<PosPrintPlanGoodr>().ForEach(delegate(PosPrintPlanGoodr o)
											{
												o.newplanid = newExId.ToString();
											});
										}
									}
									// This submit stores the re-pointed goods rows; in the
									// customized path the same submit sits inside the scope check
									// instead.
									mybasicMsg.SubmitChanges();
									break;
								}
								case 2:
								{
									// Plan type 2 becomes a clear-goods scheme whose package rule
									// comes from IsPrintDetail, not from ChuDaPacPrnTyp as in the
									// customized path.
									schemeId = StartingUtil.GetBillSchemeType(mybasicMsg, 4, printPlan, posConfigS);
									BillSchemeClearGoods clearGoods = new BillSchemeClearGoods
									{
										scheme_id = schemeId,
										goods_print_order = 0,
										package_rule = ((printDetail == 1) ? 0 : 1),
										same_goods_rule = 2
									};
									mybasicMsg.BillSchemeClearGoods.InsertOnSubmit(clearGoods);
									mybasicMsg.SubmitChanges();
									break;
								}
								}
							}
						}
					}
					// The scheme of bill type 7 whose name holds the marker is given a printer
					// only if it still has none (printer_id 0).
					BillScheme billScheme = (from oo in mybasicMsg.BillScheme
					where oo.bill_type_id == 7 && oo.name.Contains("默认方案")
					select oo).FirstOrDefault<BillScheme>();
					if (billScheme != null && billScheme.printer_id == 0)
					{
						// The first bill-type-1 scheme with a real printer supplies the id; if
						// none exists, the scheme is left without a printer.
						BillScheme settlementScheme = (from oo in mybasicMsg.BillScheme
						where oo.bill_type_id == 1 && oo.printer_id > 0
						select oo).FirstOrDefault<BillScheme>();
						if (settlementScheme != null)
						{
							billScheme.printer_id = settlementScheme.printer_id;
							mybasicMsg.SubmitChanges();
						}
					}
					// The commit is reached only when every printer and scheme step succeeded; one
					// failure anywhere leaves none of them stored.
					mybasicMsg.Transaction.Commit();
				}
				catch (Exception ex2)
				{
					// The rollback undoes every insert and update of this run, and the error is
					// logged rather than rethrown.
					mybasicMsg.Transaction.Rollback();
					StartingUtil._log.Error("升级兼容老打印方案异常：", ex2);
				}
				finally
				{
					// The transaction is cleared from the context in every case so that later work
					// on this context does not join a finished transaction.
					mybasicMsg.Transaction = null;
				}
			}
			catch (Exception ex3)
			{
				// Reached only when starting the transaction fails, or when the rollback or
				// logging above throws.
				StartingUtil._log.Error("升级兼容老打印方案异常：", ex3);
			}
			return true;
		}
	}
}
