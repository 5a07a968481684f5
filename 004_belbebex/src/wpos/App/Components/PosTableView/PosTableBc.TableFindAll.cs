/*
 * Brings the local table and order records into line with the cloud service's view of every table,
 * then optionally rebuilds one table's order list for a search. It runs only when five table and
 * online settings are on, and all of it runs under a shared static lock, so calls that lock the
 * same object run one at a time. Local sales are uploaded first, then the service's table list is
 * read. For each known local table, local order rows, sale orders and the in-memory order caches
 * and table controls are either matched to the service's open orders or cleared. All database
 * changes are queued on one data context and written by a single SubmitChanges after every table
 * has been handled.
 */
using log4net;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using belbebex.pos.extension;
using belbebex.pos.model.cashierdb;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.utils;
using belbebex.wpos.App.Components.PosTableView.PosTableModel;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.Components.Util;
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using DbLinq.Data.Linq;
using System.Diagnostics;
using System.Dynamic;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;

namespace belbebex.wpos.App.Components.PosTableView
{
  public partial class PosTableBc
  {
		/// <summary>
		/// 查询所有桌台信息
		/// </summary>
		public void TableFindAll(Form owner, string status = "", string searchStr = "")
		{
			// Everything in this method, including the upload below, holds this lock, so it cannot
			// interleave with other code that locks the same object.
			lock (PosTableBc._upLoadLocalorder)
			{
				// All five settings must be true; if any is false the method only takes and
				// releases the lock.
				if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable && ReadAllOpt.isScanOrder && ReadAllOpt.isScanOrder_local && CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsOnlineMode && CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect)
				{
					try
					{
						// Local sales are uploaded before the table list is fetched, so the reply
						// can already include them.
						UpLoadLocalPosSaleOrders(status, owner);
						// The flag is read again after the upload; when it is false, neither the
						// sync nor the search step runs.
						if (ReadAllOpt.isScanOrder_local)
						{
							string responseVal = PosApi.TableFindAll(status, searchStr);
							JObject obj = JsonUtil.JsonToJObject(responseVal);
							// The value is upper-cased as text, so a JSON boolean true and a
							// string "true" both pass. A missing isSuccess throws, and the outer
							// catch logs it.
							if (obj["isSuccess"].ToString().ToUpper().Equals("TRUE"))
							{
								PosTableBc._log.Info("查询状态为:" + status + "所有桌台信息成功");
								JArray array = (JArray)obj["data"];
								// A missing or empty data array skips the whole sync and
								// SubmitChanges, but the search step below still runs.
								if (array != null && array.Count > 0)
								{
									using (IDbConnection posDb = ReadAllOpt.GetConnectionNew(0))
									{
										using (CashierDataContext posdbContext = new CashierDataContext(posDb))
										{
											// The connection is opened by hand if closed, so the
											// queries below run on this connection.
											if (posdbContext.Connection.State == ConnectionState.Closed)
												posdbContext.Connection.Open();
											try
											{
												if (posdbContext.Connection.State == ConnectionState.Closed)
													posdbContext.Connection.Open();
												using (IEnumerator<JToken> enumerator = array.GetEnumerator())
												{
													while (((IEnumerator)enumerator).MoveNext())
													{
														JToken current = enumerator.Current;
														// Each service entry is matched to a local table by
														// id; entries with no live local table are skipped.
														int id = current["id"].Obj2Int(0);
														PosTable byptId = ((IQueryable<PosTable>)posdbContext.PosTable).Where((Expression<Func<PosTable, bool>>)(pt => pt.id == id && pt.isdeleted == false)).FirstOrDefault();
														if (byptId != null)
														{
															// Orders with orderStatus 200 are dropped here. A
															// table whose orders all have that status, or that
															// has none, falls through to the clearing branch
															// further down.
															List<PosTableModel.ProcessingOrder> processingOrders = JsonUtil.DeserializeJsonToList<PosTableModel.ProcessingOrder>(current["processingOrderList"].ToString());
															if (processingOrders != null)
																processingOrders = processingOrders.FindAll((Predicate<PosTableModel.ProcessingOrder>)(x => x.orderStatus != 200));
															if (processingOrders != null && processingOrders.Count > 0)
															{
																// The service's useStatus is stored minus one, so a
																// useStatus of 2 becomes tablestatus 1.
																byptId.tablestatus = new int?(current["useStatus"].Obj2Int(0) - 1);
																
																List<PosTableOrder> tableOrders = ((IQueryable<PosTableOrder>)posdbContext.PosTableOrder).Where((Expression<Func<PosTableOrder, bool>>)(pto => pto.tableId == byptId.id))?.ToList<PosTableOrder>();
																
																string onlineOrderIds = string.Join(",", processingOrders.Select<PosTableModel.ProcessingOrder, string>((Func<PosTableModel.ProcessingOrder, string>)(x => x.orderId)));
																// Matching splits the comma-joined ids and compares
																// whole ids, so a local order "12" is not taken as
																// online when the service lists "123".
																List<PosTableOrder> offlineOrders = tableOrders.FindAll((Predicate<PosTableOrder>)(x => !onlineOrderIds.Split(',').Contains(x.orderId)));


																// Local open sale orders for this table (status 0,
																// not deleted, not refunded) count as offline when
																// they have no posOrderid or one the service does
																// not list. With online ids "501,502", a sale with
																// posOrderid null or "503" is offline, while "501"
																// is not.
																List<PosSaleOrder> localorder = ((IQueryable<PosSaleOrder>)posdbContext.PosSaleOrder.Where((Expression<Func<PosSaleOrder, bool>>)(oo => oo.tableid == byptId.id && oo.isdeleted == false && oo.status == 0 && !oo.isrefund))).ToList<PosSaleOrder>().FindAll((Predicate<PosSaleOrder>)(x => string.IsNullOrEmpty(x.posOrderid) || !onlineOrderIds.Split(',').Contains(x.posOrderid)));

																// In pay or ordering mode, the sale whose salecode
																// equals the current LsNo stays out of the deletion
																// list, so the order being worked on is not removed.
																if (CurrUserLogin.CurrReadAllOpt.IsZhiFu || CurrUserLogin.CurrReadAllOpt.IsDianCan)
																{
																	string lsNo = CurrUserLogin.CurrSaleTradeInfo.LsNo;
																	if (localorder != null && localorder.Count > 0)
																	{
																		localorder.RemoveAll((Predicate<PosSaleOrder>)(x => x.salecode == lsNo));
																		PosTableBc._log.Debug("本地订单:" + lsNo + "正在点餐/结账，无需删除");
																	}
																}
																// Each remaining local sale becomes a PosTableOrder
																// so the loop below treats it like a stale
																// table-order row. A null open time gives an empty
																// string, and null people or member values give 0.
																foreach (PosSaleOrder posSaleOrder in localorder)
																{
																	PosTableOrder posTableOrder = new PosTableOrder();
																	posTableOrder.tableId = posSaleOrder.tableid;
																	posTableOrder.orderId = posSaleOrder.posOrderid;
																	posTableOrder.orderCode = posSaleOrder.salecode;
																	posTableOrder.totalAmount = posSaleOrder.totalamount;
																	int? tableamount = posSaleOrder.tableamount;
																	posTableOrder.eatPeople = tableamount.GetValueOrDefault();
																	DateTime? nullable = posSaleOrder.tableopenat;
																	posTableOrder.tableOpenAt = nullable.ToString();
																	posTableOrder.orderStatus = posSaleOrder.orderstatus;
																	posTableOrder.tableCode = CurrUserLogin.PosCode;
																	long? vipid = posSaleOrder.vipid;
																	posTableOrder.vipId = vipid.GetValueOrDefault();
																	offlineOrders.Add(posTableOrder);
																}
																// Each offline order is removed from the in-memory
																// caches, from the database and from the table
																// control's list.
																if (offlineOrders != null && offlineOrders.Count > 0)
																{
																	using (List<PosTableOrder>.Enumerator enumerator2 = offlineOrders.GetEnumerator())
																	{
																		while (((IEnumerator)enumerator2).MoveNext())
																		{
																			PosTableOrder delOrder = enumerator2.Current;
																			
																			// The in-memory sale order is found by salecode,
																			// which for these rows is the orderCode.
																			PosSaleOrder tmpPosSaleOrder = CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrders.FindAll((Predicate<PosSaleOrder>)(p => p.salecode == delOrder.orderCode)).FirstOrDefault<PosSaleOrder>();
																			if (tmpPosSaleOrder != null)
																			{
																				// Database rows with the cached order's id that are
																				// still open get status 1. A row is also marked
																				// deleted only when no PosSale has its salecode, so
																				// orders that already have a sale are closed but
																				// kept.
																				foreach (PosSaleOrder similarLsOrder in (IEnumerable<PosSaleOrder>)((IQueryable<PosSaleOrder>)posdbContext.PosSaleOrder.Where((Expression<Func<PosSaleOrder, bool>>)(oo => oo.id == tmpPosSaleOrder.id && oo.isdeleted == false && oo.status == 0))).ToList<PosSaleOrder>())
																				{
																					if (posdbContext.PosSale.Where((Expression<Func<PosSale, bool>>)(oo => oo.salecode == similarLsOrder.salecode)).FirstOrDefault<PosSale>() == null)
																						similarLsOrder.isdeleted = true;
																					similarLsOrder.status = new int?(1);
																				}
																				CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrders.Remove(tmpPosSaleOrder);
																				// Matching details are first copied to a separate
																				// list, because removing them while this lazy Where
																				// still reads the same collection would change it
																				// mid-enumeration.
																				IEnumerable<PosSaleOrderDetail> delSaleOrderDetails = CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrderDetails.Where<PosSaleOrderDetail>((Func<PosSaleOrderDetail, bool>)(oo => oo.saleid == tmpPosSaleOrder.id));
																				List<PosSaleOrderDetail> posSaleOrderDetailList = new List<PosSaleOrderDetail>();
																				foreach (PosSaleOrderDetail saleOrderDetail in delSaleOrderDetails)
																					((ICollection<PosSaleOrderDetail>)posSaleOrderDetailList).Add(saleOrderDetail);
																				foreach (PosSaleOrderDetail saleOrderDetail in posSaleOrderDetailList)
																					((ICollection<PosSaleOrderDetail>)CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrderDetails).Remove(saleOrderDetail);
																				
																				// The order id is recorded against its table code
																				// only when no search string is given. Null ids and
																				// ids already present are skipped.
																				if (string.IsNullOrEmpty(searchStr) && delOrder.orderId != null && !CurrUserLogin.CurrReadAllOpt.OrderInfos.ContainsKey(delOrder.orderId))
																					CurrUserLogin.CurrReadAllOpt.OrderInfos.Add(delOrder.orderId, delOrder.tableCode);
																			}
																			if (CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosTableList != null && CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosTableList.Count > 0)
																			{
																				// A table id with no value matches no control.
																				PosTableControl posTableControl = ((IEnumerable<PosTableControl>)CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosTableList.FindAll((Predicate<PosTableControl>)(x =>
																				{
																					int controlId = x.Id;
																					int? nullable = byptId.id;
																					int valueOrDefault = nullable.GetValueOrDefault();
																					if (!nullable.HasValue)
																						return false;
																					return controlId == valueOrDefault;
																				}))).FirstOrDefault<PosTableControl>();
																				// The offline order is taken off the control's list
																				// by matching both orderId and orderCode.
																				if (posTableControl != null && posTableControl.processingOrderList != null && posTableControl.processingOrderList.Count > 0)
																					posTableControl.processingOrderList.RemoveAll((Predicate<PosTableModel.ProcessingOrder>)(x => x.orderId == delOrder.orderId && x.orderCode == delOrder.orderCode));
																			}
																		}
																	}
																	// The deletion is only queued and takes effect at
																	// SubmitChanges below. It is queued before the
																	// online orders are written back.
																	posdbContext.PosTableOrder.DeleteAllOnSubmit<PosTableOrder>((IEnumerable<PosTableOrder>)offlineOrders);
																}
																// Each open service order is placed on the table
																// control and inserted or updated in the local
																// PosTableOrder table.
																using (List<PosTableModel.ProcessingOrder>.Enumerator enumerator2 = processingOrders.GetEnumerator())
																{
																	while (((IEnumerator)enumerator2).MoveNext())
																	{
																		PosTableModel.ProcessingOrder order = enumerator2.Current;
																		PosTableOrder byPosTableOrder;
																		if (CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosTableList != null && CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosTableList.Count > 0)
																		{
																			PosTableControl posTableControl = ((IEnumerable<PosTableControl>)CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosTableList.FindAll((Predicate<PosTableControl>)(x =>
																			{
																				int controlId = x.Id;
																				int? nullable = byptId.id;
																				int valueOrDefault = nullable.GetValueOrDefault();
																				if (!nullable.HasValue)
																					return false;
																				return controlId == valueOrDefault;
																			}))).FirstOrDefault<PosTableControl>();
																			if (posTableControl != null)
																			{
																				// Any entry with the same orderId and orderCode is
																				// removed before adding, so the control holds the
																				// service's copy once. A null or empty list is
																				// replaced by a list holding just this order.
																				if (posTableControl.processingOrderList != null && posTableControl.processingOrderList.Count > 0)
																				{
																					posTableControl.processingOrderList.RemoveAll((Predicate<PosTableModel.ProcessingOrder>)(x => x.orderId == order.orderId && x.orderCode == order.orderCode));
																					posTableControl.processingOrderList.Add(order);
																				}
																				else
																					posTableControl.processingOrderList = new List<PosTableModel.ProcessingOrder>()
																					{
																	order
																					};
																			}
																		}
																		// An existing row must match table, orderId and
																		// orderCode; otherwise a new row is inserted.
																		byPosTableOrder = ((IQueryable<PosTableOrder>)posdbContext.PosTableOrder.Where((Expression<Func<PosTableOrder, bool>>)(pto => pto.tableId == byptId.id && pto.orderId == order.orderId && pto.orderCode == order.orderCode))).FirstOrDefault<PosTableOrder>();
																		if (byPosTableOrder != null)
																		{
																			// The service id is the same value that found
																			// byptId, so the table link does not change.
																			byPosTableOrder.tableId = id;
																			byPosTableOrder.tableCode = order.tableCode;
																			byPosTableOrder.amount = order.amount;
																			byPosTableOrder.eatPeople = order.eatPeople;
																			byPosTableOrder.createAt = order.createAt;
																			PosTableOrder posTableOrder = byPosTableOrder;
																			// A null service total is stored as 0.
																			decimal? totalAmount = order.totalAmount;
																			decimal valueOrDefault = totalAmount.GetValueOrDefault();
																			posTableOrder.totalAmount = valueOrDefault;
																			byPosTableOrder.orderStatus = order.orderStatus;
																			// The member id is taken from the service only when
																			// the local row has none (0), so a member already
																			// set locally is kept. A null service value leaves
																			// 0.
																			if (byPosTableOrder.vipId == 0L)
																			{
																				PosTableOrder posTableOrder2 = byPosTableOrder;
																				long? vipId = order.vipId;
																				long valueOrDefault2 = vipId.GetValueOrDefault();
																				posTableOrder2.vipId = valueOrDefault2;
																			}
																		}
																		else
																		{
																			// Fields are copied from the service order into a
																			// new entity, and the local table id is then set on
																			// it, with 0 when that id has no value.
																			PosTableOrder entity = new PosTableOrder();
																			entity = JsonUtil.CopyToT<PosTableOrder>((object)order, entity);
																			PosTableOrder posTableOrder = entity;
																			int? id1 = byptId.id;
																			posTableOrder.tableId = id1.GetValueOrDefault();
																			posdbContext.PosTableOrder.InsertOnSubmit(entity);
																		}
																		
																		// As above, order ids are recorded only when no
																		// search string is given. Ids already present are
																		// skipped.
																		if (string.IsNullOrEmpty(searchStr) && !CurrUserLogin.CurrReadAllOpt.OrderInfos.ContainsKey(order.orderId))
																			CurrUserLogin.CurrReadAllOpt.OrderInfos.Add(order.orderId, order.tableCode);
																	}
																	// A table with open service orders skips the
																	// clearing branch below.
																	continue;
																}
															}
															// Reached when the table has no open service orders,
															// so its control's list is emptied.
															if (CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosTableList != null && CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosTableList.Count > 0)
															{
																PosTableControl byTableControl = ((IEnumerable<PosTableControl>)CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosTableList.FindAll((Predicate<PosTableControl>)(x =>
																{
																	int controlId = x.Id;
																	int? nullable = byptId.id;
																	int valueOrDefault = nullable.GetValueOrDefault();
																	if (!nullable.HasValue)
																		return false;
																	return controlId == valueOrDefault;
																}))).FirstOrDefault<PosTableControl>();
																if (byTableControl != null && byTableControl.processingOrderList != null && byTableControl.processingOrderList.Count > 0)
																	byTableControl.processingOrderList = new List<PosTableModel.ProcessingOrder>();
															}
															// Every PosTableOrder row for the table is queued
															// for deletion, except the current LsNo in pay or
															// ordering mode.
															List<PosTableOrder> delOrders = ((IQueryable<PosTableOrder>)posdbContext.PosTableOrder.Where((Expression<Func<PosTableOrder, bool>>)(pto => pto.tableId == byptId.id)))?.ToList<PosTableOrder>();
															if (CurrUserLogin.CurrReadAllOpt.IsZhiFu || CurrUserLogin.CurrReadAllOpt.IsDianCan)
															{
																string lsNo = CurrUserLogin.CurrSaleTradeInfo.LsNo;
																if (delOrders != null && delOrders.Count > 0)
																{
																	delOrders.RemoveAll((Predicate<PosTableOrder>)(x => x.orderCode == lsNo));
																	PosTableBc._log.Debug("PosTableOrder本地订单:" + lsNo + "正在点餐/结账，无需删除");
																}
															}
															if (delOrders != null && delOrders.Count > 0)
																posdbContext.PosTableOrder.DeleteAllOnSubmit<PosTableOrder>((IEnumerable<PosTableOrder>)delOrders);
															// Open local sale orders for the table (status 0,
															// not deleted, not refunded) are closed, again
															// sparing the current LsNo in pay or ordering mode.
															List<PosSaleOrder> list = ((IQueryable<PosSaleOrder>)posdbContext.PosSaleOrder.Where((Expression<Func<PosSaleOrder, bool>>)(oo => oo.status == 0 && oo.isdeleted == false && oo.tableid == byptId.id && !oo.isrefund)))?.ToList<PosSaleOrder>();
															if (CurrUserLogin.CurrReadAllOpt.IsZhiFu || CurrUserLogin.CurrReadAllOpt.IsDianCan)
															{
																string lsNo = CurrUserLogin.CurrSaleTradeInfo.LsNo;
																if (list != null && list.Count > 0)
																{
																	list.RemoveAll((Predicate<PosSaleOrder>)(x => x.salecode == lsNo));
																	PosTableBc._log.Debug("PosTableOrder本地订单:" + lsNo + "正在点餐/结账，无需删除");
																}
															}
															using (List<PosSaleOrder>.Enumerator enumerator2 = list.GetEnumerator())
															{
																while (((IEnumerator)enumerator2).MoveNext())
																{
																	PosSaleOrder posSaleOrder = enumerator2.Current;
																	// As in the offline loop, a sale order is marked
																	// deleted only when it has no PosSale, and it is
																	// given status 1 in any case.
																	if (posdbContext.PosSale.Where((Expression<Func<PosSale, bool>>)(oo => oo.salecode == posSaleOrder.salecode)).FirstOrDefault<PosSale>() == null)
																		posSaleOrder.isdeleted = true;
																	posSaleOrder.status = new int?(1);

																	// The cache match here is by id, where the offline
																	// loop matched by salecode.
																	PosSaleOrder tmpPosSaleOrder = CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrders.FindAll((Predicate<PosSaleOrder>)(p => p.id == posSaleOrder.id)).FirstOrDefault<PosSaleOrder>();
																	if (tmpPosSaleOrder != null)
																	{
																		CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrders.Remove(tmpPosSaleOrder);
																		IEnumerable<PosSaleOrderDetail> delSaleOrderDetails = CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrderDetails.Where<PosSaleOrderDetail>((Func<PosSaleOrderDetail, bool>)(oo => oo.saleid == tmpPosSaleOrder.id));
																		List<PosSaleOrderDetail> posSaleOrderDetailList = new List<PosSaleOrderDetail>();
																		foreach (PosSaleOrderDetail saleOrderDetail in delSaleOrderDetails)
																			((ICollection<PosSaleOrderDetail>)posSaleOrderDetailList).Add(saleOrderDetail);
																		foreach (PosSaleOrderDetail saleOrderDetail in posSaleOrderDetailList)
																			((ICollection<PosSaleOrderDetail>)CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrderDetails).Remove(saleOrderDetail);
																		// The key is posOrderid, which may be null or empty
																		// for orders created only on this till. A null key
																		// is skipped, as the dictionary does not take it.
																		if (string.IsNullOrEmpty(searchStr) && posSaleOrder.posOrderid != null && !CurrUserLogin.CurrReadAllOpt.OrderInfos.ContainsKey(posSaleOrder.posOrderid))
																			CurrUserLogin.CurrReadAllOpt.OrderInfos.Add(posSaleOrder.posOrderid, byptId.code);
																	}
																}
															}
														}
													}
												}
												// One submit writes all tables' inserts, updates and
												// deletes. If anything above throws, nothing is
												// submitted, but cache and control changes already
												// made stay in place.
												posdbContext.SubmitChanges();
											}
											catch (Exception ex)
											{
												// Errors while saving are logged at Debug level and
												// not rethrown.
												PosTableBc._log.Debug("保存桌台信息过程中产生异常，异常信息：", ex);
											}
										}
									}
								}
							}
							else
							{
								// The raw response is logged when isSuccess is not true.
								PosTableBc._log.Error(responseVal);
								PosTableBc._log.Error("查询所有桌台信息失败");
							}
							// The search step runs whether or not the service call succeeded. It
							// rebuilds one control's list from local table orders.
							if (!string.IsNullOrEmpty(searchStr))
							{
								// The control whose Code equals the search string is used; with
								// none, nothing changes.
								PosTableControl posTableControl = CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosTableList.FindAll((Predicate<PosTableControl>)(x => x.Code == searchStr)).FirstOrDefault<PosTableControl>();
								if (posTableControl != null)
								{
									List<PosTableOrder> posTableOrders_ = this.GetPosTableOrders(posTableControl.Id);
									List<PosTableModel.ProcessingOrder> processingOrders = new List<PosTableModel.ProcessingOrder>();
									foreach (PosTableOrder posTableOrder in posTableOrders_)
									{
										// The order id is turned into an int for the detail query.
										// The result is used only when its id equals the stored
										// order id.
										TableOrderDetail tableOrderDetail = this.QueryTableOrderDetail(posTableOrder.orderId.Obj2Int(0), 3);
										if (tableOrderDetail != null && tableOrderDetail.id == posTableOrder.orderId)
										{
											// GetTableOrderInfo is skipped only when IsAutoPrint
											// is 0 and the detail's orderStatus is 1. The order is
											// added to the list either way.
											if (!(CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsAutoPrint == 0 && tableOrderDetail.orderStatus.GetValueOrDefault() == 1))
												this.GetTableOrderInfo(posTableOrder.orderId, posTableControl, tableOrderDetail, false);
										}
										processingOrders.Add(JsonUtil.CopyToT<PosTableModel.ProcessingOrder>((object)posTableOrder, new PosTableModel.ProcessingOrder()));
									}
									// The control's list is replaced outright, so it ends up
									// holding exactly the local table orders read above.
									posTableControl.processingOrderList = processingOrders;
								}
							}
						}
					}
					catch (Exception ex)
					{
						// Any exception in the steps above, including a failed parse or missing
						// fields, is logged at Debug level and swallowed, so callers never see it.
						PosTableBc._log.Debug("查询所有桌台信息失败过程中产生异常，异常信息：", ex);
					}

				}
			}
		}
  }
}
