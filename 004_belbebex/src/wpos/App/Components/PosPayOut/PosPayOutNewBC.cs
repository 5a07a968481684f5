/*
 * Handles the checkout stage of a point-of-sale sale. It settles the trade, charges member stored
 * value or points, prints and announces the result, re-prices the cart after a member is attached,
 * spreads a whole-order discount over the lines, and splits lines when product coupons are
 * redeemed. Most methods read and change the shared static session state in CurrUserLogin: the
 * current trade, its retail rows and its paid lines. The order of calls therefore matters.
 * AfterVIPMember re-prices rows, then TranDscNew spreads discounts, then CalTotal totals them, and
 * HZFPayIsFindVIPDeal leads into AfterVIPMember. Remote calls are retried or waited on
 * synchronously, while printing and voice run on background threads.
 */
#region

using log4net;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using belbebex.core.tts.api;
using belbebex.pos.@extension;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.ui.Forms;
using belbebex.pos.utils;
using belbebex.wpos.App.Components.PosMember;
using belbebex.wpos.App.Components.PosMember.Until;
using belbebex.wpos.App.Components.PosPayOut.Info;
using belbebex.wpos.App.Components.PosPayOut.View;
using belbebex.wpos.App.Components.PosPrintUtil;
using belbebex.wpos.App.Components.PosTableView;
using belbebex.wpos.App.Components.PosTableView.PosTableModel;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Controller;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.Components.PosWeb.Util.DownloadData;
using belbebex.wpos.App.Components.PosWeb.Util.PosMemberPay;
using belbebex.wpos.App.POS.POSMain;
using belbebex.wpos.App.POS.PosTableView;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

#endregion

namespace belbebex.wpos.App.Components.PosPayOut
{
	/// <summary>
	/// Holds no trade state of its own apart from the helper objects below; everything it changes
	/// lives in CurrUserLogin, CurrTransactionInfo and the rows and forms passed in.
	/// </summary>
	public class PosPayOutNewBC
	{
		/// <summary>
		/// One logger shared by every instance; the Chinese log texts trace each checkout step and
		/// retry attempt.
		/// </summary>
		private static readonly log4net.ILog _log = LogManager.GetLogger(typeof(PosPayOutNewBC));

		/// <summary>
		/// Used for the scan-to-order table calls: unlocking, updating and relocking the online
		/// order, changing its pay status and attaching a member.
		/// </summary>
		private PosTableBc _posTableBc = new PosTableBc();

		/// <summary>
		/// Used only to look up a member grade by grade id when a member is attached.
		/// </summary>
		private PosMemberBC _posMemberBc = new PosMemberBC();

		/// <summary>
		/// Shared singleton used to re-check promotions after a member is attached and to build
		/// package part rows when coupon rows are split.
		/// </summary>
		private TradeProdBC _tradeProdBC = TradeProdBC.Instance;

		/// <summary>
		/// Optional callback that HZFPayIsFindVIPDeal invokes instead of AfterVIPMember when the
		/// self-weighing flow is active; it is invoked with ?., so leaving it unset skips
		/// re-pricing in that flow.
		/// </summary>
		public Action<PosMemberUtil, bool, Form> SelfWeighingAfterVIPMember;

		/// <summary>
		/// Player used by PayOutBroadcast to play the success sound file when the voice mode is 1
		/// and the amount is not to be spoken.
		/// </summary>
		private ClsMci clsMci2 = new ClsMci();

		/// <summary>
		/// Signature matches PosCalculate.CancelVipTrade so the cancel can be started with
		/// BeginInvoke and its out result read back through EndInvoke.
		/// </summary>
		private delegate void HyqbRefundDelegate(string tradeVipId, string lsNo, string lsnoo, out string jsonMsg);

		/// <summary>
		/// Signature matches PosCalculate.UploadVip; the out parameter carries the JSON response
		/// that HYQBOrJFPay parses for result "SUCCESS".
		/// </summary>
		private delegate void UploadVipGlideDelegate(string Order, string josn, out string jsonMsg);

		/// <summary>
		/// 保存收款销售信息
		/// </summary>
		/// <returns>交易是否成功</returns>
		public bool SaveSaleInfo(int sign, List<RetailProdInfo> retailProdInfos, PosMemberUtil posMemberUtil,
			bool bDirectBill = false, string saleType = "", Form ownerForm = null)
		{
			// Before saving, this brings the online scan-to-order order in line with the local
			// rows and marks it paid; the save itself is done by PosCalculate.SaveSaleInfo at the
			// end, whose result is returned unchanged.
			_log.Info("开始结算  PosPayOutNewBC SaveSaleInfo");

			// The row sync runs only for a direct bill in table mode with scan ordering on,
			// outside return mode ("退货"), and only when the trade is linked to an online order id.
			if (bDirectBill && CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable
			    && ReadAllOpt.isScanOrder
			    && CurrUserLogin.Mstep != "退货"
			    && !string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.PosOrderId))
			{
				// Sync is needed only if at least one row has OrderRowID 0, meaning it has not yet
				// been matched to a line of the online order.
				var tmpRetail = retailProdInfos.FindAll(x => x.OrderRowID == 0).FirstOrDefault();
				if (tmpRetail != null)
				{
					// The counter n and errormsg are shared by the three retry loops below; each
					// loop makes at most five attempts and stops at the first empty error string.
					var n = 1;
					var errormsg = string.Empty;//解锁扫码点餐订单快捷支付
					if (!string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.PosOrderId))
					{
						// Unlocking quick pay comes first so the order can be edited; if all five
						// attempts fail, the method only logs and carries on.
						for (; n <= 5; n++)
						{
							errormsg = _posTableBc.OrderUnlockPay(CurrUserLogin.CurrSaleTradeInfo.PosOrderId);
							if (string.IsNullOrEmpty(errormsg))
							{
								_log.Debug("扫码点餐订单:" + CurrUserLogin.CurrSaleTradeInfo.LsNo + "第" + n + "次快捷支付解锁成功");
								break;
							}

							_log.Debug("扫码点餐订单:" + CurrUserLogin.CurrSaleTradeInfo.LsNo + "第" + n + "次快捷支付解锁失败,原因:" + errormsg);
						}
					}

					n = 1;
					errormsg = string.Empty;//同步扫码点餐订单商品
					// The table is looked up by the trade's TableId; if no table matches, the row
					// sync is skipped but the relock below still runs.
					var t = CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosTableList.FindAll(x => x.Id == CurrUserLogin.CurrSaleTradeInfo.TableId).FirstOrDefault();
					if (t != null)
					{
						for (; n <= 5; n++)
						{
							// Mode 2 pushes the local rows to the online order; an empty errormsg
							// after the call is treated as success, and the returned order details
							// carry the online line ids.
							var dOD = _posTableBc.TableOrderUpdate(retailProdInfos, t.Code, ref errormsg, 2);
							if (string.IsNullOrEmpty(errormsg))
							{
								_log.Debug("扫码点餐订单:" + CurrUserLogin.CurrSaleTradeInfo.LsNo + "第" + n + "次加减商品成功");
								if (dOD != null && dOD.dietOrderDetails != null && dOD.dietOrderDetails.Count > 0)
								{
									_log.Debug("加减商品成功,更新商品OrderRowID:" + JsonUtil.ObjectToJson(dOD.dietOrderDetails));
									foreach (var detail in dOD.dietOrderDetails)
									{
										_log.Debug("加减商品 线上商品:" + JsonUtil.ObjectToJson(detail));
										// An online line whose id is already held by a live local
										// row is skipped, so each online id is assigned to at most
										// one local row.
										if (retailProdInfos.FindAll(x => x.OrderRowID == Convert.ToInt32(detail.id) && (!x.IsDel)).FirstOrDefault() != null)
										{
											_log.Debug("加减商品 本地商品posOrderRowid:" + detail.id + "已存在,退出本次循环");
											continue;
										}

										// A local row matches an online line when it has no online
										// id yet, is not deleted, and has the same free kind,
										// goods id, package-part flag and quantity. Free kinds
										// pair as follows: posFree to a free row with FreeGoodsId
										// 0, isFreeOfCharge to a free row with FreeGoodsId above
										// 0, and neither to a non-free row. A package line whose
										// goodsId is 0 is matched by its packageId. Only the first
										// match takes the id.
										var tmpRetailInfo = retailProdInfos.FindAll(x => x.OrderRowID == 0 && (!x.IsDel) && ((detail.posFree && x.IsFree && x.FreeGoodsId == 0) || (detail.isFreeOfCharge && x.IsFree && x.FreeGoodsId > 0) || (!detail.posFree && !detail.isFreeOfCharge && !x.IsFree)) &&
										                            (x.GoodsId == Convert.ToInt32((detail.isPackage && DataExtensions.Obj2Int(detail.goodsId) == 0) ? detail.packageId : detail.goodsId)) &&
										                            x.IsPackageRetail == (detail.isPackage && DataExtensions.Obj2Int(detail.goodsId) > 0) &&
										                            x.Quantity == detail.quantity).FirstOrDefault();
										_log.Debug("加减商品 本地商品:" + JsonUtil.ObjectToJson(tmpRetailInfo));
										if (tmpRetailInfo != null)
										{
											tmpRetailInfo.OrderRowID = Convert.ToInt32(detail.id);
											_log.Debug("加减商品 本地商品:" + tmpRetailInfo.GoodsId + "-" + tmpRetailInfo.GoodsName + "更新OrderRowID:" + detail.id);
										}
									}

									// After a successful sync, the change marker is cleared on
									// every row of the session list so the same edits are not sent
									// again.
									CurrUserLogin.CurrRetailProdInfo.ForEach(x =>
										{
											x.orderRowChanged = 0;
										});
								}

								break;
							}

							_log.Debug("扫码点餐订单:" + CurrUserLogin.CurrSaleTradeInfo.LsNo + "第" + n + "次加减商品失败,原因:" + errormsg);
						}
					}

					n = 1;
					// Quick pay is locked again after the sync whether or not the sync succeeded,
					// with the same five-attempt rule.
					errormsg = string.Empty;//重新锁住扫码点餐订单快捷支付
					if (!string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.PosOrderId))
					{
						for (; n <= 5; n++)
						{
							errormsg = _posTableBc.OrderLockPay(CurrUserLogin.CurrSaleTradeInfo.PosOrderId);
							if (string.IsNullOrEmpty(errormsg))
							{
								_log.Debug("扫码点餐订单:" + CurrUserLogin.CurrSaleTradeInfo.LsNo + "第" + n + "次快捷支付锁定成功");
								break;
							}

							_log.Debug("扫码点餐订单:" + CurrUserLogin.CurrSaleTradeInfo.LsNo + "第" + n + "次快捷支付锁定失败,原因:" + errormsg);
						}
					}
				}
			}

			// This block does not depend on bDirectBill: any table-mode scan order outside return
			// mode is marked paid before saving.
			if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable
			    && ReadAllOpt.isScanOrder
			    && CurrUserLogin.Mstep != "退货" && !string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.PosOrderId))//获取扫码点餐订单更改支付状态
			{
				var flag = false;
				// The FreeTotal terms cancel, so the amount sent equals the trade's DscTotal.
				decimal orderMoney = CurrUserLogin.CurrSaleTradeInfo.DscTotal - CurrUserLogin.CurrSaleTradeInfo.FreeTotal + CurrUserLogin.CurrSaleTradeInfo.FreeTotal;
				// ChangePayStatusRetry is asked for up to 5 attempts; it is treated as a success
				// if it sets the out flag or if its JSON response has success "true".
				var jsonObj = JsonUtil.JsonToJObject(_posTableBc.ChangePayStatusRetry(CurrUserLogin.CurrSaleTradeInfo.PosOrderId, "PAYSTATUS_YES", out flag, orderMoney, 5));
				if (flag || "true".Equals((string)jsonObj["success"]))
				{
					_log.Debug("扫码点餐订单:" + CurrUserLogin.CurrSaleTradeInfo.LsNo + "状态已更改为：“已支付”");
					flag = true;
				}
				else
				{
					_log.Debug("扫码点餐订单:" + CurrUserLogin.CurrSaleTradeInfo.LsNo + "状态已更改为：“已支付”失败");
				}

				// When the paid status could not be set, version 2 is stored on the trade before
				// the save that follows.
				if (!flag)
				{
					_log.Debug("扫码点餐订单:" + CurrUserLogin.CurrSaleTradeInfo.LsNo + ";Orderid:" + CurrUserLogin.CurrSaleTradeInfo.PosOrderId + "状态已更改为：“已支付”失败,version=2");
					CurrUserLogin.CurrSaleTradeInfo.version = 2;
				}
			}


			// The literal 1 is passed straight through to PosCalculate.SaveSaleInfo along with the
			// caller's arguments.
			return PosCalculate.SaveSaleInfo(sign, retailProdInfos, posMemberUtil, bDirectBill, saleType,1, ownerForm);
		}

		/// <summary>
		///     储值支付或积分支付扣款
		/// </summary>
		public bool HYQBOrJFPay(Form owner, HistLsPayDetailEntityInfo p, FrmNewPayMeony _mFrmNewPayOut, ref bool isAddPayInfo)
		{
			// Charges a member through stored value or points ("JF"). It builds one payment
			// record, uploads it and waits for the reply. If the upload fails, the cashier gets a
			// retry dialog, and a cancel of the remote charge follows when that dialog is not
			// confirmed. It returns true when the charge stands and false when the cashier
			// abandoned it; isAddPayInfo is set true only when the remote cancel could not be
			// confirmed.
			_log.Info("使用储值支付或积分支付扣款");
			string strNo = "";
			string salecode = CurrUserLogin.CurrSaleTradeInfo.LsNo;
			var vipid = 0L;
			List<PaymentTableS> paymentTables = new List<PaymentTableS>();
			PosSalePayment salePayment = new PosSalePayment();
			// Pay type and terminal come from the loaded options; they fall back to 1 and 1 when
			// the options are missing or reading them throws.
			try
			{
				if (CurrUserLogin.CurrReadAllOpt != null)
				{
					salePayment.PayType = CurrUserLogin.CurrReadAllOpt.Pay_Type;
					salePayment.TransTerminal = CurrUserLogin.CurrReadAllOpt.Trans_Terminal;
					// A guide id is attached only when a guide with a positive id is selected.
					if (CurrUserLogin.CurrReadAllOpt.CurrGuide.id > 0)
					{
						salePayment.guideId = CurrUserLogin.CurrReadAllOpt.CurrGuide.id;
					}
				}
				else
				{
					salePayment.PayType = 1;
					salePayment.TransTerminal = 1;
				}
			}
			catch (Exception)
			{
				salePayment.PayType = 1;
				salePayment.TransTerminal = 1;
			}

			salePayment.salecode = salecode;
			salePayment.pospaymentid = p.id;
			salePayment.paymentcode = p.PayType;
			salePayment.pospaymentname = p.PayName;
			// In return mode the amount is always negative and flagged as a refund; otherwise it
			// is always positive, whatever sign PayTotal has. For example, PayTotal 12.5 in return
			// mode becomes -12.5.
			if (CurrUserLogin.Mstep == "退货")
			{
				salePayment.amount = -1 * Math.Abs(p.PayTotal);
				salePayment.isrefund = true;
			}
			else
			{
				salePayment.amount = Math.Abs(p.PayTotal);
				salePayment.isrefund = false;
			}

			salePayment.vipid = p.VipID;
			vipid = p.VipID;
			salePayment.memo = p.Memo;
			salePayment.lastupdateat = p.LastUpdateAt;
			salePayment.isbalance = p.IsBalance;
			salePayment.oldbanlance = p.OldBalance;
			// The record is tagged with the trade's current member id as main member, which can
			// differ from the paying member p.VipID.
			PaymentTableS paymentTableS = PosConvert.NewPaymentTableS(salePayment, 0);
			paymentTableS.mainVipId = CurrUserLogin.CurrSaleTradeInfo.VipID.ToString();
			// For points the amount is scaled by PointsFactor and kept as a two-decimal string;
			// for example, "10.00" with factor 100 becomes "1000.00". If the trade has no member
			// yet, the paying member becomes the trade's member.
			if(p.PayType.Equals("JF"))
			{
				paymentTableS.amount = (Convert.ToDecimal(paymentTableS.amount) * p.PointsFactor).ToString("0.00");
				if (CurrUserLogin.CurrSaleTradeInfo.VipID == 0)
				{
					CurrUserLogin.CurrSaleTradeInfo.VipID = p.VipID;
				}
			}
			paymentTables.Add(paymentTableS);
			if (paymentTables.Count > 0)
			{
				string errors = "";
				string json = JsonUtil.ObjectToJson(paymentTables);
				// The upload id is the sale code plus the current HHmmss time. It is stored on the
				// payment's TokenMemo so that a later cancel can name the same upload.
				strNo = DateTime.Now.ToString("HHmmss");
				string lsnoo = salecode + strNo;
				p.TokenMemo = lsnoo;
				p.uploadJson = json;

				// Deep copies of the trade, rows and payment are logged as an in-progress
				// transaction before the upload. isFirst is true when no paid lines exist yet;
				// CurrTransactionInfo.DelAfootPayInfo later drops this entry when a cancel
				// succeeds.
				CurrTransactionInfo.AddTransactionInfo(JsonUtil.DeepCopy(CurrUserLogin.CurrSaleTradeInfo), JsonUtil.DeepCopy(CurrUserLogin.CurrRetailProdInfo), JsonUtil.DeepCopy(p),
					CurrUserLogin.Mstep, CurrUserLogin.CurrHistLsPayDetailEntityInfo.Count == 0);
				UploadVipGlideDelegate uploadVipGlideDelegate = PosCalculate.UploadVip;
				// The upload is started asynchronously but this thread polls IsCompleted every 20
				// ms, so the caller is blocked until the reply arrives.
				var unRefeVipPayResult = uploadVipGlideDelegate.BeginInvoke(lsnoo, json, out errors,null,null);
				try
				{
					while (!unRefeVipPayResult.IsCompleted)
					{
						Thread.Sleep(20);
					}
					// EndInvoke fills errors with the response JSON, which is then checked for
					// result "SUCCESS".
					uploadVipGlideDelegate.EndInvoke(out errors,unRefeVipPayResult);
				}
				finally
				{
					// The wait handle is closed in finally so it is released even if EndInvoke
					// throws.
					unRefeVipPayResult.AsyncWaitHandle?.Close();
				}
				JObject jsonObj = JsonUtil.JsonToJObject(errors);
				if (!"SUCCESS".Equals((string)jsonObj["result"]))
				{
					_log.Error("上传会员支付流水失败！");

					// The payment info dialog is a shared instance, so its fields are cleared
					// before the current upload id and JSON are set; mode 3 is passed to SetInit.
					NewPaymentInfoDialog newPaymentinfoDialog = NewPaymentInfoDialog.GetInstance();
					newPaymentinfoDialog.TmpPayInfo=new HistLsPayDetailEntityInfo();

					newPaymentinfoDialog.storeNo = string.Empty;
					newPaymentinfoDialog.pay = 0;
					newPaymentinfoDialog.lsno = string.Empty;
					newPaymentinfoDialog.json = string.Empty;
					newPaymentinfoDialog.tradeNo = string.Empty;

					newPaymentinfoDialog.lsno = lsnoo;
					newPaymentinfoDialog.json = json;
					
					newPaymentinfoDialog.SetInit(3, 0);
					var dialogresult = newPaymentinfoDialog.ShowDialog(owner);
					if (newPaymentinfoDialog != null)
					{
						// Confirming the dialog is taken to mean the upload went through, and the
						// charge proceeds as a success.
						if (dialogresult == DialogResult.OK)
						{
							_log.Info("上传会员支付流水成功！");
							strNo = DateTime.Now.ToString("HHmmss");
						}
						else
						{
							_log.Info("会员流水上传失败，取消查询！当前取消的账单号为：" + lsnoo);
							// Any other dialog result abandons the charge: the remote trade is
							// cancelled with the member id, sale code and upload id, using the
							// same blocking poll as the upload.
							HyqbRefundDelegate hyqbRefundDelegate = PosCalculate.CancelVipTrade;
							var refundResult = hyqbRefundDelegate.BeginInvoke(vipid.ToString(), salecode, lsnoo, out errors,null,null);
							try
							{
								while (!refundResult.IsCompleted)
								{
									Thread.Sleep(20);
								}
								hyqbRefundDelegate.EndInvoke(out errors,refundResult);
							}
							finally
							{
								refundResult.AsyncWaitHandle?.Close();
							}
							var cancelresult = JsonUtil.JsonToJObject(errors);
							// A cancel counts as confirmed only if the response has result
							// "SUCCESS" and isSuccess true; then the in-progress transaction entry
							// is removed. Otherwise isAddPayInfo tells the caller the charge may
							// still exist remotely.
							if (cancelresult != null && cancelresult.ContainsKey("result") && cancelresult["result"].ToString() == "SUCCESS" &&
							    cancelresult.ContainsKey("isSuccess") && Convert.ToBoolean(cancelresult["isSuccess"]))
							{
								CurrTransactionInfo.DelAfootPayInfo();
							}
							else
							{
								isAddPayInfo = true;
							}

							return false;
						}
					}
				}
				else
				{
					strNo = DateTime.Now.ToString("HHmmss");
				}
			}

			try
			{
				// After a successful charge, the balance shown on the pay form is reduced locally,
				// but only when the form's member is the paying member. Points are reduced by the
				// scaled points amount; stored value is reduced by the money amount.
				if (_mFrmNewPayOut != null && _mFrmNewPayOut.posMemberUtil != null && _mFrmNewPayOut.posMemberUtil.posMember != null && _mFrmNewPayOut.posMemberUtil.posMember.id == p.VipID)
				{
					if (p.PayType.Equals("JF"))
					{
						_mFrmNewPayOut.posMemberUtil.posMember.remainingscore = _mFrmNewPayOut.posMemberUtil.posMember.remainingscore.GetValueOrDefault() - Convert.ToDecimal(paymentTableS.amount);
						_mFrmNewPayOut.frmNewPayOut1.labIntegration.Text = _mFrmNewPayOut.posMemberUtil.posMember.remainingscore.ToString();
					}
					else
					{
						_mFrmNewPayOut.posMemberUtil.posMember.vipstore = _mFrmNewPayOut.posMemberUtil.posMember.vipstore.GetValueOrDefault() - Convert.ToDecimal(paymentTableS.amount);
						_mFrmNewPayOut.frmNewPayOut1.labBalance.Text = _mFrmNewPayOut.posMemberUtil.posMember.vipstore.ToString();
					}
				}
				// The transaction's member object is replaced by the form's updated one when both
				// refer to the paying member, so later steps see the reduced balance.
				if (_mFrmNewPayOut != null && CurrTransactionInfo.CurrPosMemberUtil != null && CurrTransactionInfo.CurrPosMemberUtil.posMember != null && CurrTransactionInfo.CurrPosMemberUtil.posMember.id == p.VipID)
				{
					CurrTransactionInfo.CurrPosMemberUtil = _mFrmNewPayOut.posMemberUtil;
				}
			}
			catch (Exception ex)
			{
				// A failure here only affects the displayed balance; it is logged and the charge
				// is still reported as successful.
				_log.Debug("使用储值支付或积分支付扣款完成后刷新会员剩余积分或余额出错", ex);
			}

			_log.Info("使用储值支付或积分支付扣款完成");
			return true;
		}

		public bool HyqbRefund(string tradeVipId, string lsNo, string lsnoo,bool needJoin=false)
		{
			// Cancels a member stored-value trade on a background thread. The thread sets bres to
			// true only if the response has result "SUCCESS" and isSuccess true. With needJoin
			// false the method returns without waiting, so the returned flag reflects only what
			// the thread had set by then.
			_log.DebugFormat("Method start: '{0}'", "HyqbRefund ");
			JObject cancelresult = null;
			bool bres=false;
			Thread yxBack=new Thread(() =>
							{
								try
								{
									string strReponse = string.Empty;
									_log.DebugFormat("Thread start: '{0}'", "CancelVipTrade");

									strReponse = PosApi.CancelVipTrade(tradeVipId, lsNo, lsnoo);
									cancelresult = JsonUtil.JsonToJObject(strReponse);
									if (cancelresult != null && cancelresult.ContainsKey("result") && cancelresult["result"].ToString() == "SUCCESS"
									    && cancelresult.ContainsKey("isSuccess") && Convert.ToBoolean(cancelresult["isSuccess"]))
									{
										bres = true;
									}
									else
									{
										bres = false;
									}

									_log.DebugFormat("Thread end: '{0}'", "CancelVipTrade");
								}
								catch (Exception ex)
								{
									// Any exception in the cancel call is logged and leaves bres
									// false and cancelresult null.
									_log.Error("上传会员支付流水操作异常", ex);
									cancelresult = null;
									bres = false;
								}
							}) { IsBackground = true};
							yxBack.Start();
			if(needJoin)
			{
				yxBack.Join();
			}
			_log.DebugFormat("Method end: '{0}'", "HyqbRefund ");
			return bres;
		}

		public void PayOutPrintAndBroadcast(Form owner,bool isDictBill,CurrTradeInfo directBillTradeInfocopy,string saleType = "", bool isWaiDai = false)
		{
			// The print data is frozen into the _print fields before the cashier is asked whether
			// to print, so the background print uses that state rather than whatever the session
			// holds later.
			CurrUserLogin.CurrReadAllOpt.SetCurrPrintTradeInfo();
			// The print prompt runs on the calling thread; its answer is passed to the print
			// thread as isPrint.
			bool isPrint = PosPrintController.AskPrintBill(owner);
			// Printing runs on a background thread, so it does not keep the process alive and does
			// not hold up the checkout screen.
			Thread threadPrint = new Thread(() =>
				{
					_log.DebugFormat("Thread start: '{0}'", "print");
					print(CurrUserLogin.CurrReadAllOpt.DirectBillRetailInfo, CurrUserLogin.CurrReadAllOpt._printRetails, CurrUserLogin.CurrReadAllOpt._printTradeInfo,
						CurrUserLogin.CurrReadAllOpt._printPayments, isPrint, isDictBill, directBillTradeInfocopy, saleType, isWaiDai);
					_log.DebugFormat("Thread end: '{0}'", "print");
				}) { IsBackground = true};
			threadPrint.Start();
		}

		private void print(List<RetailProdInfo> mDirectBillRetailInfo, List<RetailProdInfo> mprintRetails, CurrTradeInfo mprintTradeInfo,
			List<HistLsPayDetailEntityInfo> mprintPayments, bool isPrint,bool isDictBill,CurrTradeInfo directBillTradeInfocopy,string saleType,bool isWaiDai)
		{
			// Every print failure is caught and logged here, so no exception escapes the
			// background print thread.
			try
			{
				var printContoller = new PosPrintController();
				// For a direct bill with a trade copy, the kitchen order is sent first; in table
				// mode the dish-status print job runs on its own thread with DishStatus 1; finally
				// the take-goods slip is printed for rows that are not package parts.
				if (isDictBill && directBillTradeInfocopy != null && mDirectBillRetailInfo != null)
				{
					directBillTradeInfocopy.SaleType = saleType;
					printContoller.ChudaOrderToTable(directBillTradeInfocopy, mprintRetails, false, false);
					if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
					{
						var date = new PrintDate
						{
							CurrTradeInfo = directBillTradeInfocopy,
							retails = mprintRetails,
							salePayments = PosConvert.ConverToPrintSalePayments(CurrUserLogin.CurrReadAllOpt._printTradeInfo.LsNo, CurrUserLogin.CurrReadAllOpt._printPayments),
							DishStatus = 1

						};
						Thread th = new Thread(date.run1);
						th.Start();
					}

					printContoller.TakeGoodOrderToTable(directBillTradeInfocopy, mprintRetails.FindAll(p => !p.IsPackageRetail), false);
				}
				else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
				{
					var date = new PrintDate
					{
						CurrTradeInfo = mprintTradeInfo,
						retails = mprintRetails,
						DishStatus = CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsSelfWeighingCash ? 0 : 1,//0是未选，1是选中
						isTakeAway = CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsTakeAway,
						salePayments = PosConvert.ConverToPrintSalePayments(CurrUserLogin.CurrReadAllOpt._printTradeInfo.LsNo, CurrUserLogin.CurrReadAllOpt._printPayments)
					};
					Thread th = new Thread(date.run1);
					th.Start();
				}

				// Despite its name, dQuantity is the net flavor surcharge: flavor_price × Quantity
				// summed over sold rows, minus the same sum over refunded rows. For example, sold
				// 2 × 3 and refunded 1 × 2 give 4.
				decimal dQuantity = mprintRetails.FindAll(p => p.IsDel == false && p.IsRefund == false).Sum(p => p.flavor_price * p.Quantity);
				decimal dDscRefund = mprintRetails.FindAll(p => p.IsDel == false && p.IsRefund == true).Sum(p => (p.flavor_price) * p.Quantity);
				dQuantity -= dDscRefund;
				var printSale = PosConvert.ConvertToPrintSale(mprintTradeInfo, dQuantity, false);

				List<PosSaleGoodsSpec> tPosSaleGoodsSpecList = new List<PosSaleGoodsSpec>();
				
				// Under this rounding setup a refund sale flips the sign of each row's barcode
				// wipe-out amount before the details are built; this changes the snapshot rows
				// themselves.
				if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.RoundRange == 1 &&
				    CurrUserLogin.CurrReadAllOpt.PosOptPrm.nCutDegree != 0 &&
				    CurrUserLogin.CurrReadAllOpt.PosOptPrm.nAutoCut != 0 &&
				    CurrUserLogin.CurrReadAllOpt.PosOptPrm.nAutoCut != 4 &&
				    printSale.isrefund && mprintRetails != null && mprintRetails.Count > 0)
				{
					mprintRetails.ForEach(x =>
					{
						x.BarcodeSingleWipeOutAmount = -x.BarcodeSingleWipeOutAmount;
					});
				}
				var printSaleDetails = PosConvert.ConverToPrintSaleDetail(mprintRetails, out tPosSaleGoodsSpecList);
				var printSalePayments = PosConvert.ConverToPrintSalePayments(mprintTradeInfo.LsNo, mprintPayments);

				// Copies are made for the receipt so that rebuilding Taste does not touch the
				// snapshot rows. A row with specs "hot" and "large" gets Taste "hot,large", with
				// the trailing comma removed.
				CurrTradeInfo cuprintTradeInfo = JsonUtil.CopyToT<CurrTradeInfo>(mprintTradeInfo, new CurrTradeInfo());
				List<RetailProdInfo> cuprintRetails = new List<RetailProdInfo>();
				foreach (var retail in mprintRetails)
				{
					RetailProdInfo r = JsonUtil.CopyToT<RetailProdInfo>(retail, new RetailProdInfo());
					if (r.GoodsSpecs != null && r.GoodsSpecs.Count > 0)
					{
						r.Taste = string.Empty;
						r.GoodsSpecs.ForEach(g =>
						{
							r.Taste += g.goodsspectype + ",";
						});
						r.Taste = r.Taste.Remove(r.Taste.LastIndexOf(","), 1);
					}

					cuprintRetails.Add(r);
				}

				// The receipt count gives 0 to deleted, package-part, refunded and zero-quantity
				// rows, and 1 to each row weighed by weight (Isweigh "1", PriceType "0"). Every
				// other row counts its quantity rounded to NumShow decimals. Rows of quantity 2
				// and 0.356 kg by weight plus one deleted row give 3.
				printSale.DetailsSaleQuantity = cuprintRetails.Sum(item=>Math.Round(item.IsDel||item.IsPackageRetail||item.IsRefund||item.Quantity==0 ? 0 : ((item.Isweigh=="1"&&item.PriceType=="0")?1:item.Quantity), CurrUserLogin.CurrReadAllOpt.PosOptPrm.NumShow,MidpointRounding.AwayFromZero)*(item.IsRefund ? -1 : 1 ));
				// The checkout flag is set and the cash drawer is opened before the receipt is
				// sent.
				CurrUserLogin.CurrReadAllOpt.isJiezhang = true;
				printContoller.OpenTheBox(true);
				// Every detail line is marked unprinted, and in a refund sale every line is also
				// marked as a refund, so the receipt prints them all with the sale's direction.
				foreach (var d in printSaleDetails)
				{
					d.isprinted = false;
					if (printSale.isrefund)
					{
						d.isrefund = true;
					}
				}

				printContoller.PayOutPrint(printSale, printSaleDetails, printSalePayments, tPosSaleGoodsSpecList, isWaiDai, cuprintTradeInfo, cuprintRetails, isPrint);
			}
			catch (Exception e)
			{
				_log.Error("结算页面打印方法 print 异常", e);
			}
		}

		public void PayOutBroadcast(Form owner, string payCodeNew,string Mstep)
		{
			// Speaks or plays the checkout result only when checkout voice is enabled and the step
			// is a sale ("交易").
			if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.Voice_IsSpeechCheckOut && Mstep == "交易")
			{
				var total = CurrUserLogin.CurrSaleTradeInfo.Total;
				var zltotal = CurrUserLogin.CurrSaleTradeInfo.Change;
				string payname = "";
				// With more than one paid line, the pay code and pay name are left out of the
				// announcement.
				var isMultiPayment = CurrUserLogin.CurrHistLsPayDetailEntityInfo.Where(pd => pd.IsPay == 1).ToList().Count > 1;
				// The first paid line replaces the payCodeNew argument and supplies the spoken pay
				// name.
				var hisPay = CurrUserLogin.CurrHistLsPayDetailEntityInfo.FirstOrDefault(pd => pd.IsPay == 1);
				if (hisPay != null)
				{
					payCodeNew = hisPay.PayType;
					payname = hisPay.PayName + "收款，";
				}

				// Voice mode 1 either announces the amount through TtsUtil or plays the fixed
				// success sound; voice mode 2 composes a sentence for the system speech engine.
				if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.Voice_ModelType == 1)
				{
					if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.Voice_PayMoney)
					{
						TtsUtil.BroadcastMoney(isMultiPayment ? "" : payCodeNew, total);
					}
					else
					{
						// The sound is played on a background STA thread; the existing comment
						// below explains the apartment setting.
						var thread = new Thread(() =>
						{
							_log.DebugFormat("Thread start: '{0}'", "EnterTranOverDeal Play");
							clsMci2.Play(Directory.GetCurrentDirectory() + "/Data/Sounds/tts_success.mp3", 1);
							_log.DebugFormat("Thread end: '{0}'", "EnterTranOverDeal Play");
						});
						//加上这个可以解决播放语音偶发明明指定路径却播放默认语音(clear.msc)的问题
						thread.SetApartmentState(ApartmentState.STA);
						thread.IsBackground = true;
						thread.Start();
					}
				}
				else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.Voice_ModelType == 2)
				{
					var thread = new Thread(() =>
					{
						try
						{
							_log.DebugFormat("Thread start: '{0}'", "EnterTranOverDeal Play");
							if (Tts.Init())
							{
								// Speech still queued from an earlier sale is cancelled first, so
								// only the current result is spoken.
								Tts.CancelAll();
								string msg = string.Empty;
								if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.Voice_PayMoney)
								{
									// For example, total 58.5 with change 1.5 and a single pay
									// line named 微信 gives "收款成功,微信收款，58.5元,找零1.5元"; with change 0
									// the change part is left out.
									msg = "收款成功," + (isMultiPayment ? "" : payname) + total.ToString() + "元";
									if (zltotal > 0)
									{
										msg = msg + ",找零" + zltotal + "元";
									}
								}
								else
								{
									msg = "收款成功";
								}

								Tts.SpeakAsync(msg);
							}
							else
							{
								// When the speech engine cannot start, the notice is shown only if
								// the owner form still exists; otherwise the message is only
								// logged.
								if (owner != null && !owner.IsDisposed)
								{
									WindowsControl.ShowTextWindows(owner.FindForm(), "未检测微软语音合成，无法播放语音！");
								}
								else
								{
									_log.Debug("owner已经释放。未检测微软语音合成，无法播放语音！");
								}
							}
							_log.DebugFormat("Thread end: '{0}'", "EnterTranOverDeal Play");
						}
						catch(Exception e)
						{
							_log.Error("TTS语音包播放异常", e);
						}
					});
					//加上这个可以解决播放语音偶发明明指定路径却播放默认语音(clear.msc)的问题
					thread.SetApartmentState(ApartmentState.STA);
					thread.IsBackground = true;
					thread.Start();
				}
			}
		}

		/// <summary>
		/// 录入会员后处理逻辑
		/// </summary>
		public void AfterVIPMember(Form owner, belbebex.pos.model.cashierdb.table.PosMember posMember, string payType, bool isJieZhangForm = false,int jiuCanType=0)
		{
			// Re-prices every active row (Status not 2) after a member is attached, then re-runs
			// promotions and applies the whole-order percent or amount discount again. It also
			// re-totals the trade. With isJieZhangForm true, payment rounding is reset at the
			// start and reapplied for payType at the end. jiuCanType 2 or 3 also re-applies the
			// box charge.
			PosMemberGrade posMemberGradeInfo = _posMemberBc.GetPosMemberGrade(posMember.gradeid);
			//添加会员成功之后，将会员等级存在支付交易中，修改交易错乱问题
			CurrUserLogin.CurrSaleTradeInfo.VipType = posMemberGradeInfo;
			_log.Debug("后续录入会员，会员ID" + posMember.id);
			_log.Debug("后续录入会员，会员等级ID" + posMember.gradeid);
			// Collects gift rows of trade-up promotions that are lost after re-pricing, so they
			// can be removed from the cart.
			var tmpretail = new List<RetailProdInfo>();
			//找到商品列表
			foreach (var v in CurrUserLogin.CurrRetailProdInfo.FindAll(v => v.Status != 2))
			{
				// Wipe-out amounts are cleared row by row before re-pricing, so the formulas below
				// start from unrounded values.
				PosCalculate.BarcodeSingleWipeOutAmountReset(new List<RetailProdInfo> { v });
				PosCalculate.SingleWipeOutAmountReset(new List<RetailProdInfo> { v });

				// Coupon rows (JHTGCode set) and weighed barcode rows that carry a total are
				// repriced without member price. This applies to 13-digit codes when amount codes
				// are on, and to 18-digit codes when ScaleTotalType is 0.
				if (!string.IsNullOrEmpty(v.JHTGCode) || ((v.isTiWeight && ((v.BarCode.Length == 13 && CurrUserLogin.CurrReadAllOpt.PosOptPrm.isAmountCode) || (v.BarCode.Length == 18 && CurrUserLogin.CurrReadAllOpt.PosOptPrm.ScaleTotalType == 0)))))
				{
					if (v.IsFree == false)
					{
						//说明是 13位赠码
						//需要要计算一下应收金额
						v.DscTran = 0;
						v.DscZhengDan = 0;
						v.DscQuantity = 0;
						v.AutoDsc = 0;
						//会员价不参与计算
						v.VipDscPrice = PosCalculate.Barcode13WeightCodeDeal(v.PrimeSalePrice, v.Quantity, v.isWeightCode13, v.isAmountCode, v.Total) - PosCalculate.Barcode13WeightCodeDeal(v.SalePrice, v.Quantity, v.isWeightCode13, v.isAmountCode, v.Total);
						v.SalePriceActual = (v.SalePrice * v.DscRate / 100) + v.flavor_price;
						decimal TotalActual = Math.Abs(v.Quantity * v.SalePriceActual);
						v.Total = (v.SalePrice + v.flavor_price) * v.Quantity;
						v.DscTotal = v.Total - TotalActual;
						v.Total = Math.Round(v.SalePriceActual * v.Quantity, 2, MidpointRounding.AwayFromZero);
					}
				}
				else
				{
					if (v.IsDel == false)
					{
						// Rows whose price was changed with type 3 get their promotion re-checked
						// as a member and are then totalled by PosCalculate.ChangeTotalDeal.
						if (v.changedPriceType == 3)
						{
							v.PromotionInfo = _tradeProdBC.CheckPromotion(v.GoodsId, true, v.IsPackage, v.Isweigh == "1" && v.PriceType == "0", null, false);
							PosCalculate.ChangeTotalDeal(v);
						}
						else
						{
							// A weighed row whose barcode is rounded has its discount total
							// cleared.
							if (v.isTiWeight && _tradeProdBC.GetBarCodeIsRound(v.BarCode, v.IsAllowChangePrice))
							{
								v.DscTotal = 0;
							}

							// Package part rows skip member pricing and use the same rate formula
							// as the coupon branch; their PreTotal is set to the new Total.
							if (v.IsPackageRetail)
							{
								v.AutoDsc = 0;
								v.DscZhengDan = 0;
								v.DscQuantity = 0;
								v.SalePriceActual = (v.SalePrice * v.DscRate / 100) + v.flavor_price;
								decimal TotalActual = Math.Abs(v.Quantity * v.SalePriceActual);
								v.Total = (v.SalePrice + v.flavor_price) * v.Quantity;
								v.DscTotal = v.Total - TotalActual;
								v.Total = Math.Round(v.SalePriceActual * v.Quantity, 2, MidpointRounding.AwayFromZero);
								v.PreTotal = v.Total;
							}
							else
							{
								bool isPromotion6DisountEqual = false;
								//满减优惠价等于当前折扣，保持以前的计算方式，不计算会员价
								if (v.PromotionInfo != null && v.PromotionInfo.PromotionType == 6 && v.DscRate != 100 && ((PosDietPromotionDiscount)v.PromotionInfo.Details.FirstOrDefault()).discount == v.DscRate)
								{
									isPromotion6DisountEqual = true;
								}

								bool isPromotion16DisountEqual = false;
								//加价购优惠价等于当前折扣且没有手动改价，保持以前的计算方式，不计算会员价
								if (v.PromotionInfo != null && v.PromotionInfo.PromotionType == 16 && v.DscRate != 100 && ((PosDietPromotionQuantity)v.PromotionInfo.Details.FirstOrDefault()).discount == v.DscRate)
								{
									isPromotion16DisountEqual = true;
								}

								//如果当前商品为换购商品中的赠品,找到赠品
								if (v.PromotionInfo != null && v.PromotionInfo.PromotionType == 4)
								{
									var freearticle = CurrUserLogin.CurrRetailProdInfo
										.FindAll(kk => kk.IsFree && kk.ParentRetailLocalId == v.RetailLocalId && v.Status == 0)
										.FirstOrDefault();
									//如果当前如果换购赠品存在，则将赠品从成功促销商品提出
									if (freearticle != null)
									{
										tmpretail.Add(freearticle);
									}
								}

								// Rows changed by hand (IsChange) keep their current promotion;
								// all others are re-checked with the member flag on.
								if (v.IsChange == false)
								{
									v.PromotionInfo = _tradeProdBC.CheckPromotion(v.GoodsId, true, v.IsPackage, v.Isweigh == "1" && v.PriceType == "0", null, false);
								}

								//如果当前商品为换购商品中的赠品,找到赠品
								if (v.PromotionInfo != null && v.PromotionInfo.PromotionType == 4)
								{
									var freearticle = CurrUserLogin.CurrRetailProdInfo
										.FindAll(kk => kk.IsFree &&
										               kk.ParentRetailLocalId == v.RetailLocalId)
										.FirstOrDefault();
									if (freearticle != null)
									{
										tmpretail.Remove(freearticle);
									}
								}

								if (isPromotion6DisountEqual && v.PromotionInfo.PromotionType != 6)
								{
									v.DscRate = 100;
									v.IsCanDel = true;
									v.FreeGoodsId = 0;
								}

								if (isPromotion16DisountEqual && v.PromotionInfo.PromotionType != 16)
								{
									v.DscRate = 100;
								}

								// Member grade pricing is applied through PosCalculate before the
								// totals are worked out from SalePrice, PrimeSalePrice and
								// DscRate.
								PosCalculate.GetSaleOrPrimeSalePriceAfterVip(v, posMemberGradeInfo);
								//当折扣或整单优惠时处理会员卡信息变动时将商品自动折扣变为0
								if (CurrUserLogin.CurrSaleTradeInfo.DscPer <= 0.00m && CurrUserLogin.CurrSaleTradeInfo.DscAmt <= 0.00m)
								{
								}
								else
								{
									v.DscTran = 0;
									v.DscTotal = 0;
									v.zhengdanyouhui = 0;
									v.zhengdanzhekou = 0;
								}

								//如果判断是赠品，将价格设置为0
								if (v.IsFree)
								{
									v.DscTotal = PosCalculate.Barcode13WeightCodeDeal(v.PrimeSalePrice, v.Quantity, v.isWeightCode13, v.isAmountCode, v.Total);
									v.VipDscPrice = 0;
									v.SalePriceActual = v.flavor_price;
									v.MljTotal = 0;
									v.Total = Math.Round(v.SalePriceActual * v.Quantity, 2, MidpointRounding.AwayFromZero);
								}
								else
								{
									v.VipDscPrice = PosCalculate.Barcode13WeightCodeDeal(v.PrimeSalePrice, v.Quantity, v.isWeightCode13, v.isAmountCode, v.Total) - PosCalculate.Barcode13WeightCodeDeal(v.SalePrice, v.Quantity, v.isWeightCode13, v.isAmountCode, v.Total);
									v.SalePriceActual = Math.Round(((v.SalePrice * v.DscRate / 100) + v.flavor_price), 2, MidpointRounding.AwayFromZero);
									// Total starts from the prime-price total plus flavors; the
									// promotion branches below then take off discounts.
									v.Total = PosCalculate.Barcode13WeightCodeDeal(v.PrimeSalePrice, v.Quantity, v.isWeightCode13, v.isAmountCode, v.Total) + (v.flavor_price * v.Quantity);
									//满减优惠需要自动折扣直接相加
									if (v.PromotionInfo.PromotionType == 6)
									{
										if (v.DscRate != 100)
										{
											v.MljTotal = Math.Round((v.SalePrice * v.Quantity) - Math.Round((v.SalePrice * v.Quantity * v.DscRate) / 100, 2, MidpointRounding.AwayFromZero), 2, MidpointRounding.AwayFromZero);
										}

										if (v.VipDscPrice != 0)
										{
											v.Total = v.Total - v.VipDscPrice;
										}
									}
									else
									{
										// For other promotions the rate difference becomes
										// DscTotal and is taken off Total. For example, SalePrice
										// 10, DscRate 90 and quantity 3 give 3.00.
										if (v.DscRate != 100)
										{
											v.DscTotal = Math.Round((v.SalePrice * (100 - v.DscRate)) / 100 * v.Quantity, 2, MidpointRounding.AwayFromZero);
											v.Total = v.Total - v.DscTotal;
										}

										var memberGrade = CurrUserLogin.CurrSaleTradeInfo.VipType;
										if (memberGrade == null && posMember != null)
										{
											memberGrade = _posMemberBc.GetPosMemberGrade(posMember.gradeid);
										}

										// If the member grade has a discount rate other than 100
										// and -999, or the row has a member price difference,
										// MljTotal is cleared and the difference is taken off.
										// Otherwise Total is rebuilt from the discounted price,
										// for example (10 × 90 / 100 + 1) × 3 = 30.
										if ((memberGrade != null && Convert.ToDecimal(memberGrade.discountrate) != 100 && Convert.ToDecimal(memberGrade.discountrate) != -999) || v.VipDscPrice != 0)
										{
											v.MljTotal = 0;
											if (v.VipDscPrice != 0)
											{
												v.Total = v.Total - v.VipDscPrice;
											}
										}
										else
										{
											v.Total = ((v.SalePrice * v.DscRate / 100) + v.flavor_price) * v.Quantity;
										}
									}

									v.Total = Math.Round(v.Total, 2, MidpointRounding.AwayFromZero);
								}

								// PreTotal is the row total before any whole-order discount, which
								// TranDscNew later reads.
								v.PreTotal = v.Total;
							}
						}
					}
				}
			}

			//将换购的赠品从本次交易列表中移除
			if (!isJieZhangForm)
			{
				foreach (var t in tmpretail)
				{
					CurrUserLogin.CurrRetailProdInfo.Remove(t);
				}
			}

			// On the checkout form, payment rounding is undone before re-totalling and applied
			// again at the end for the chosen pay type.
			if (isJieZhangForm)
			{
				PosCalculate.PaymentRoundReset();
			}

			//会员重算将所有商品的商品自动折扣清空
			PosCalculate.BarcodeSingleWipeOutAmountReset(CurrUserLogin.CurrRetailProdInfo);
			PosCalculate.SingleWipeOutAmountReset(CurrUserLogin.CurrRetailProdInfo);
			//重算促销
			PromotionUtil.Instance.RecalcPromotionAfterVip(CurrUserLogin.CurrRetailProdInfo.FindAll(x => x.Status != 2), true, true, true, posMember.id, true);
			PosCalculate.BarcodeSingleWipeOutAmount(CurrUserLogin.CurrRetailProdInfo);
			PosCalculate.SingleWipeOutAmount(CurrUserLogin.CurrRetailProdInfo);
			//将会员重算后交易信息写日志
			_log.Debug("会员重算后当前交易信息");
			try
			{
				_log.Debug(WriteStructBc.GetStringFromRetail(CurrUserLogin.CurrRetailProdInfo));
				_log.Debug(WriteStructBc.GetStringFromTrade(CurrUserLogin.CurrSaleTradeInfo));
			}
			catch (Exception e)
			{
				_log.Error("会员重算后交易信息写日志过程中产生异常", e);
			}
			// The rows are totalled into the trade before the whole-order discount is applied, so
			// the percent case below works from current totals.
			PosCalculate.CalTotal(true, CurrUserLogin.CurrRetailProdInfo, true, false, true, true, false);
			//将促销整单后，当前商品明细计算到交易中
			_log.Debug("促销整单后，当前交易明细显示");
			try
			{
				_log.Debug(WriteStructBc.GetStringFromRetail(CurrUserLogin.CurrRetailProdInfo));
				_log.Debug(WriteStructBc.GetStringFromTrade(CurrUserLogin.CurrSaleTradeInfo));
			}
			catch (Exception e)
			{
				_log.Error("会员重算、整单促销后交易信息写日志过程中产生异常", e);
			}

			//重新计算价格
			//处理整单优惠,最后因为四舍五入问题，会影响到主程序中的商品列表，所以重新写入数据
			if (CurrUserLogin.CurrSaleTradeInfo.DscPer > 0.00m)
			{
				List<RetailProdInfo> retailProdInfos = new List<RetailProdInfo>();
				retailProdInfos = CurrUserLogin.CurrRetailProdInfo.FindAll(p => p.Status != 2 && p.IsDiscOpen && p.IsPackageRetail == false && p.IsFree == false).ToList();
				decimal canDsc = retailProdInfos.FindAll(item => item.IsDel == false && item.IsFree == false && item.IsRefund == false).Sum(item =>
				{
					decimal subItemDscTotal = item.Total;
					if (item.PromotionInfo.PromotionType == 11 || item.PromotionInfo.PromotionType == 7 || item.PromotionInfo.PromotionType == 16 || item.PromotionInfo.PromotionType == 6)
					{
						subItemDscTotal -= item.MljTotal;
					}
					else if (item.DscRate != 100 && item.MljTotal != 0)
					{
						subItemDscTotal -= item.MljTotal;
					}
					subItemDscTotal -= item.flavor_price * item.Quantity;
					subItemDscTotal -= item.DscZhengDan;
					subItemDscTotal -= item.DscQuantity;
					subItemDscTotal -= item.CoupnDsc;
					if (item.IsRefund)
					{
						subItemDscTotal = -subItemDscTotal;
					}

					return subItemDscTotal;
				});
				var dscMoney = Math.Round((canDsc * (100 - CurrUserLogin.CurrSaleTradeInfo.DscPer)) / 100, 2);
				TranDscNew(retailProdInfos, dscMoney, true, canDsc, true, false);
			}

			// An amount discount is applied only if the discountable total covers it; otherwise
			// the cashier is told and the discount is not applied.
			if (CurrUserLogin.CurrSaleTradeInfo.DscAmt > 0.00m)
			{
				var DscTotalForBenfint = GetDscTotalForBenfint();
				if (DscTotalForBenfint < CurrUserLogin.CurrSaleTradeInfo.DscAmt)
				{
					string msg = "当前可优惠的金额价低于整单优惠的金额，不可以进行整单优惠！";
					var dlg = new FrmNewConfirmDialog(true, true, false);
					dlg.SetInit(msg, false, false);
					dlg.ShowDialog(owner);
					dlg.Dispose();
					_log.Debug("当前可优惠的金额" + DscTotalForBenfint + "价低于整单优惠的金额" + CurrUserLogin.CurrSaleTradeInfo.DscAmt + "，不可以进行整单优惠！");
				}
				else
				{
					// The amount discount is spread over every session row and stored as
					// whole-order offer (isDis false) and manual discount.
					TranDscNew(CurrUserLogin.CurrRetailProdInfo, CurrUserLogin.CurrSaleTradeInfo.DscAmt, true, DscTotalForBenfint, false, false);
				}
			}

			_log.Debug("会员重算之后计算价格");
			if (isJieZhangForm)
			{
				// Dine types 2 and 3 on the checkout form have the box charge applied again before
				// the final total.
				if (jiuCanType == 2 || jiuCanType == 3)
				{
					decimal dTmpPackageMoney = 0;
					PosCalculate.DealBoxPrice(true, ref dTmpPackageMoney);
				}
			}
			PosCalculate.CalTotal(true, CurrUserLogin.CurrRetailProdInfo, true, false, true, true, false);
			if (isJieZhangForm)
			{
				// Rounding is reapplied for the first non-deleted payment method whose code equals
				// payType.
				PosCalculate.PaymentRound(CurrUserLogin.CurrReadAllOpt.PayInfoList.Where(pay => !pay.isdeleted && pay.paymentcode == payType).FirstOrDefault());
			}
		}

		private decimal GetDscTotalForBenfint()
		{
			// Returns the amount that a whole-order amount discount may use, from active,
			// undeleted rows. Sold row totals minus refunded row totals form the base. For type 11
			// rows, their automatic, whole-order, promotion and quantity discounts are taken off,
			// and coupon discounts are taken off too; for refunded rows both are added back. For
			// example, sold 100, refunded 20 and a type 11 row with AutoDsc 5 give 75. Outside
			// table mode, type 6 promotion discounts are also taken off.
			decimal dscTotal = 0;
			var retailProdInfos = CurrUserLogin.CurrRetailProdInfo.FindAll(P => P.Status != 2 && P.IsDel != true);
			dscTotal = retailProdInfos.FindAll(p => p.IsRefund == false).Sum(p => p.Total) - retailProdInfos.FindAll(p => p.IsRefund == true).Sum(p => p.Total) -
					   retailProdInfos.FindAll(p => p.IsRefund == false && p.PromotionInfo.PromotionType == 11).Sum(p => p.AutoDsc) -
					   retailProdInfos.FindAll(p => p.IsRefund == false && p.PromotionInfo.PromotionType == 11).Sum(p => p.DscZhengDan) -
					   retailProdInfos.FindAll(p => p.IsRefund == false && p.PromotionInfo.PromotionType == 11).Sum(p => p.MljTotal) -
					   retailProdInfos.FindAll(p => p.IsRefund == false && p.PromotionInfo.PromotionType == 11).Sum(p => p.DscQuantity) -
					   retailProdInfos.FindAll(p => p.IsRefund == false && p.CoupnDsc > 0).Sum(p => p.CoupnDsc) +
					   retailProdInfos.FindAll(p => p.IsRefund == true && p.PromotionInfo.PromotionType == 11).Sum(p => p.AutoDsc) +
					   retailProdInfos.FindAll(p => p.IsRefund == true && p.PromotionInfo.PromotionType == 11).Sum(p => p.DscZhengDan) +
					   retailProdInfos.FindAll(p => p.IsRefund == true && p.PromotionInfo.PromotionType == 11).Sum(p => p.MljTotal) +
					   retailProdInfos.FindAll(p => p.IsRefund == true && p.PromotionInfo.PromotionType == 11).Sum(p => p.DscQuantity) +
					   retailProdInfos.FindAll(p => p.IsRefund == true && p.CoupnDsc > 0).Sum(p => p.CoupnDsc);
			if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
			{
				dscTotal -= retailProdInfos.FindAll(p => p.IsRefund == false && p.PromotionInfo.PromotionType == 6).Sum(p => p.MljTotal);
			}

			return dscTotal;
		}

		/// <summary>
		///     整单优惠处理
		/// </summary>
		/// <param name="isDis">为TURE时是折扣为FALSE时是优惠</param>
		public List<RetailProdInfo> TranDscNew(List<RetailProdInfo> retailprodinfo, decimal DscTotal, bool AIsPrn, decimal CanDscTotal,bool isDis = false, bool IsAutoDsc = true, bool isResetRound = false)
		{
			#region 说明和变量

			//retailprodinfo：当前卖的商品队列，DscTotal：需要优惠的金额，AIsPrn：是否打印日志，CanDscTotal：可优惠的总金额，IsAutoDsc：是否自动优惠，优惠类型一个值对应的属性

			//实收金额=Total
			//自动折扣应收值=AutoDsc
			//手工折扣核减金额=DscTran
			//折扣核减金额=DscTotal
			//会员折扣=VipDscPrice
			//优惠券抵扣=CoupnDsc
			//赊销抵扣促销让利=SXDsc
			//多买优惠=DscQuantity
			//手工折扣核减金额=HandDscTotal

			var AvgDsc = 0.00m;
			decimal needDscTotal = 0;
			decimal dQuantity = 0;
			decimal tmpPrice = 0;
			// AvgDsc is the share of each row's base to give up, clamped to the range -1 to 1. For
			// example, DscTotal 10 over CanDscTotal 200 gives 0.05. With CanDscTotal 0 the share
			// stays 0, so the first pass allocates nothing and the remainder passes take the whole
			// discount.
			if (CanDscTotal != 0)
			{
				AvgDsc = DscTotal / CanDscTotal;
			}

			if (AvgDsc > 1)
			{
				AvgDsc = 1;
			}
			else if (AvgDsc < -1)
			{
				AvgDsc = -1;
			}

			needDscTotal = Convert.ToDecimal(DscTotal);
			// The trade total is reset to PreTotal and TranDsc is set to the full discount; the
			// discount is subtracted from the trade total only when AIsPrn is true.
			CurrUserLogin.CurrSaleTradeInfo.Total = CurrUserLogin.CurrSaleTradeInfo.PreTotal;
			CurrUserLogin.CurrSaleTradeInfo.TranDsc = needDscTotal;
			// isResetRound also clears the trade's automatic rounding discount.
			if (isResetRound)
			{
				CurrUserLogin.CurrSaleTradeInfo.AutoDscTotal = 0;
			}

			if (AIsPrn)
			{
				CurrUserLogin.CurrSaleTradeInfo.Total = CurrUserLogin.CurrSaleTradeInfo.Total - needDscTotal;
			}

			string PControl = "0";

			#endregion

			//执行优惠逻辑

			#region 非组合商品优惠计算

			foreach (RetailProdInfo retailprod in retailprodinfo.FindAll(p => p.IsPackageRetail == false && p.IsDiscOpen && p.IsFree == false))
			{
				if (retailprod.IsDel == false && retailprod.IsRefund == false)//未删除，未退货的
				{
					// The second character of PControl set to "1" keeps a row out of the discount
					// when AIsPrn is true; a missing or short PControl counts as "0".
					if (retailprod.PControl != null && retailprod.PControl.Length >= 2)
					{
						PControl = retailprod.PControl.Substring(1, 1);
					}
					else
					{
						PControl = "0";
					}

					//保留小数点前一位
					decimal dTemp = Math.Abs(retailprod.PreTotal * 10);
					//只保留小数点，扔掉整数
					dTemp -= Math.Truncate(dTemp);
					// With AIsPrn false, a row takes part only if PreTotal × 10 has a fractional
					// part above 0.09. For example, 12.34 gives 123.4 and qualifies, while 12.30
					// gives 123.0 and does not.
					if (((retailprod.IsFree == false) && (PControl != "1") && (AIsPrn == true)) || (AIsPrn == false && retailprod.IsFree == false && dTemp > 0.09m))
					{
						if (retailprod.Quantity != 0)
						{
							dQuantity = 1;
							decimal subItemDscTotal = 0.00m;
							// Each row's share is its net total (less promotion, whole-order,
							// quantity, coupon and flavor amounts) times AvgDsc, rounded to 2
							// places. A net 50 with AvgDsc 0.05 gives 2.50. DscTran is also
							// deducted unless the row already has a whole-order discount or offer.
							if (retailprod.zhengdanzhekou != 0||retailprod.zhengdanyouhui != 0)
							{
								subItemDscTotal = DataExtensions.DecRound((retailprod.Total - retailprod.MljTotal - retailprod.DscZhengDan - retailprod.DscQuantity - retailprod.CoupnDsc - retailprod.flavor_price * retailprod.Quantity) * dQuantity * AvgDsc, 2);
							}
							else
							{
								subItemDscTotal = DataExtensions.DecRound((retailprod.Total - retailprod.MljTotal - retailprod.DscTran - retailprod.DscZhengDan - retailprod.DscQuantity - retailprod.CoupnDsc - retailprod.flavor_price * retailprod.Quantity) * dQuantity * AvgDsc, 2);
							}

							// The share overwrites the chosen whole-order field rather than adding
							// to it, so a new call replaces the earlier share from this first
							// pass.
							if (isDis)
							{
								retailprod.zhengdanzhekou = subItemDscTotal;
							}
							else
							{
								retailprod.zhengdanyouhui = subItemDscTotal;
							}
							//每件商品都加到手工折扣的自动折扣金额里面，保证流程走正常。然后最后如果有误差再补上补到自动折扣的第一个商品上。
							if (IsAutoDsc)
							{
								retailprod.AutoDsc = Math.Round(retailprod.AutoDsc + subItemDscTotal, 2);
							}
							else
							{
								retailprod.DscTran = retailprod.DscTran + subItemDscTotal;
							}

							retailprod.DscTotal = retailprod.DscTotal + subItemDscTotal;
							retailprod.Total = retailprod.Total - subItemDscTotal;
							// tmpPrice adds up the shares that were given out, so the rounding gap
							// can be found next.
							tmpPrice = tmpPrice + subItemDscTotal;
						}
					}
				}
			}

			#endregion

			#region 非组合商品差倒轧给单品

			//把差倒轧给商品
			if (tmpPrice.CompareTo(DscTotal) != 0)
			{
				// tmpPrice now holds the unallocated remainder. For example, DscTotal 10 with
				// shares summing to 9.99 leaves 0.01, which is given to rows in GoodsId order.
				tmpPrice = DscTotal - tmpPrice;
				foreach (RetailProdInfo retailprod in retailprodinfo.FindAll(p => p.IsPackageRetail == false && p.IsDiscOpen && p.IsFree == false).OrderBy(v => v.GoodsId))
				{
					if (retailprod.IsDel == false && retailprod.Quantity != 0 && retailprod.IsRefund == false)//未删除，未退货的
					{
						if (retailprod.PControl != null && retailprod.PControl.Length >= 2)
						{
							PControl = retailprod.PControl.Substring(1, 1);
						}
						else
						{
							PControl = "0";
						}

						//保留小数点前一位
						decimal dTemp = Math.Abs(retailprod.Total * 10);
						//只保留小数点，扔掉整数
						dTemp -= Math.Truncate(dTemp);
						dQuantity = retailprod.Quantity;
						decimal subItemDscTotal = 0.00m;
						decimal multipleDscTotal = retailprod.Total * dQuantity;
						if (((retailprod.IsFree == false) && (PControl != "1") && (AIsPrn == true)) || (AIsPrn == false && retailprod.IsFree == false && dTemp > 0.09m))
						{
							// A row can absorb up to Total × Quantity. A positive capacity takes
							// the lesser of capacity and remainder; a row with zero or negative
							// capacity takes the whole remainder when capacity ≤ remainder, and
							// its capacity otherwise. For example, remainder 0.01 with Total 3 and
							// quantity 2 gives capacity 6, and the row takes 0.01.
							if (multipleDscTotal.CompareTo(decimal.Zero) > 0)	//多件商品
							{
								if (multipleDscTotal.CompareTo(tmpPrice) >= 0)	//该件商品金额>=要优惠金额(商品是正商品)
								{
									subItemDscTotal = tmpPrice;
									tmpPrice = 0;
								}
								else
								{
									subItemDscTotal = multipleDscTotal;
									tmpPrice = tmpPrice - multipleDscTotal;
								}
							}
							else if (multipleDscTotal.CompareTo(tmpPrice) <= 0)	//该件商品金额<=要优惠金额(商品是退货商品)
							{
								subItemDscTotal = tmpPrice;
								tmpPrice = 0;
							}
							else
							{
								subItemDscTotal = multipleDscTotal;
								tmpPrice = tmpPrice - multipleDscTotal;
							}

							if (IsAutoDsc)
							{
								retailprod.AutoDsc = Math.Round(retailprod.AutoDsc + subItemDscTotal, 2);
								retailprod.DscTotal = retailprod.DscTotal + subItemDscTotal;
							}
							else
							{
								retailprod.DscTran = Math.Round(retailprod.DscTran + subItemDscTotal, 2);
								retailprod.DscTotal = retailprod.DscTotal + subItemDscTotal;
							}

							if (isDis)
							{
								retailprod.zhengdanzhekou = retailprod.zhengdanzhekou + subItemDscTotal;
							}
							else
							{
								retailprod.zhengdanyouhui = retailprod.zhengdanyouhui + subItemDscTotal;
							}

							retailprod.Total = Math.Round(retailprod.Total - subItemDscTotal, 2);
							// Stops as soon as the remainder is used up, so later rows in GoodsId
							// order are left unchanged.
							if (tmpPrice.CompareTo(decimal.Zero) == 0)
							{
								//优惠完成，退出循环
								break;
							}
						}
					}
				}

				// If a remainder is still left, a last pass repeats the same allocation but also
				// admits refunded rows and, when AIsPrn is false, drops the tenths test, so the
				// remainder can still be placed.
				if (Math.Abs(tmpPrice).CompareTo(decimal.Zero) > 0)
				{
					foreach (RetailProdInfo retailprod in retailprodinfo.FindAll(p => p.IsPackageRetail == false && p.IsDiscOpen && p.IsFree == false).OrderBy(v => v.GoodsId))
					{
						if (retailprod.IsDel == false && retailprod.Quantity != 0)
						{
							if (retailprod.PControl != null && retailprod.PControl.Length >= 2)
							{
								PControl = retailprod.PControl.Substring(1, 1);
							}
							else
							{
								PControl = "0";
							}

							dQuantity = retailprod.Quantity;
							decimal subItemDscTotal = 0.00m;
							decimal multipleDscTotal = retailprod.Total * dQuantity;
							if (((retailprod.IsFree == false) && (PControl != "1") && (AIsPrn == true)) || (AIsPrn == false && retailprod.IsFree == false))
							{
								if (multipleDscTotal.CompareTo(decimal.Zero) > 0)
								{
									if (multipleDscTotal.CompareTo(tmpPrice) >= 0)
									{
										subItemDscTotal = tmpPrice;
										tmpPrice = 0;
									}
									else
									{
										subItemDscTotal = multipleDscTotal;
										tmpPrice = tmpPrice - multipleDscTotal;
									}
								}
								else if (multipleDscTotal.CompareTo(tmpPrice) <= 0)
								{
									subItemDscTotal = tmpPrice;
									tmpPrice = 0;
								}
								else
								{
									subItemDscTotal = multipleDscTotal;
									tmpPrice = tmpPrice - multipleDscTotal;
								}

								if (IsAutoDsc)
								{
									retailprod.AutoDsc = Math.Round(retailprod.AutoDsc + subItemDscTotal, 2);
									retailprod.DscTotal = retailprod.DscTotal + subItemDscTotal;
								}
								else
								{
									retailprod.DscTran = Math.Round(retailprod.DscTran + subItemDscTotal, 2);
									retailprod.DscTotal = retailprod.DscTotal + subItemDscTotal;
								}

								if (isDis)
								{
									retailprod.zhengdanzhekou = retailprod.zhengdanzhekou + subItemDscTotal;
								}
								else
								{
									retailprod.zhengdanyouhui = retailprod.zhengdanyouhui + subItemDscTotal;
								}

								retailprod.Total = Math.Round(retailprod.Total - subItemDscTotal, 2);
								if (tmpPrice.CompareTo(decimal.Zero) == 0)
								{
									//优惠完成，退出循环
									break;
								}
							}
						}
					}
				}
			}

			#endregion
			// Returns the same list it was given, with its rows changed in place.
			return retailprodinfo;
		}

		/// <summary>
		///     完成商品优惠券处理
		/// </summary>
		public void AfterProdCouponDeal(string channel, GoodTemp goodtemp, List<string> CoupunList, HistLsPayDetailEntityInfo tmpPayInfo, List<RetailProdInfo> JHTGCheckAddProdInfo = null)
		{
			//修改优惠券金额到所销售的的商品信息
			decimal dPrice = tmpPayInfo.PayTotal;
			// Coupon targets are active rows with the coupon's barcode that have no coupon yet and
			// are not package parts, free, deleted or refunded. Weighed rows count only when they
			// are not total-carrying (isTiWeight false) and have a quantity of at least 1. dPrice,
			// the payment total, is the unit price after the coupon.
			var ProdInfosFilters = CurrUserLogin.CurrRetailProdInfo.FindAll(p => p.Status != 2 &&
			                                                                      (p.Isweigh == null || p.Isweigh == "0" || (p.Isweigh == "1" && p.isTiWeight == false && p.Quantity >= 1)) && p.IsPackageRetail == false && p.IsFree == false && p.IsDel == false && p.IsRefund == false && string.IsNullOrEmpty(p.JHTGCode) && p.BarCode == goodtemp.BarCode).ToList();
			// Idx counts coupons still unused and CouponIdx points at the next coupon code; each
			// coupon covers one unit.
			int Idx = CoupunList.Count;
			int CouponIdx = 0;
			bool iscanLiZe = false;
			foreach (RetailProdInfo p in ProdInfosFilters)
			{
				decimal dQuantity = p.Quantity;
				if (Idx <= 0)
				{
					break;
				}

				// A type 11 promotion row loses its promotion before the split and is set back to
				// its plain sale price; the flag triggers a full promotion recalculation at the
				// end.
				if (null != p.PromotionInfo && p.PromotionInfo.PromotionType == 11)
				{
					iscanLiZe = true;
					p.SalePriceActual = p.SalePrice;
					p.limitQuantity = 0m;
					p.PromotionInfo = null;
					p.MljTotal = 0;
				}

				// The unchanged row is copied first, so every new coupon row is cloned from the
				// values before the split.
				RetailProdInfo tprodinfo = JsonUtil.DeepCopy(p);

				//只要商品增加数量大于1，都需要重新拷贝商品，并处理增量，同时修改为原商品数量1
				if (p.Quantity > 1)
				{
					decimal icount = 0;
					bool isAllCoupon = false;
					decimal tmpMljTotal = 0;
					decimal tmpDscQuantity = 0;
					decimal tmpDscTotal = 0;
					decimal tmpDscTran = 0;
					decimal tmpDscZhengDan = 0;
					decimal tmpzhengdanyouhui = 0;
					decimal tmpzhengdanzhekou = 0;
					decimal tmpVipDscPrice = 0;
					decimal tmpHandDscTotal = 0;
					decimal tmpTotal = 0;

					decimal sumMljTotal = 0;
					decimal sumDscQuantity = 0;
					decimal sumDscTotal = 0;
					decimal sumDscTran = 0;
					decimal sumDscZhengDan = 0;
					decimal sumzhengdanyouhui = 0;
					decimal sumzhengdanzhekou = 0;
					decimal sumVipDscPrice = 0;
					decimal sumHandDscTotal = 0;
					decimal sumTotal = 0;

					tmpMljTotal = p.MljTotal;
					tmpDscQuantity = p.DscQuantity;
					tmpDscTotal = p.DscTotal;
					tmpDscTran = p.DscTran;
					tmpDscZhengDan = p.DscZhengDan;
					tmpzhengdanyouhui = p.zhengdanyouhui;
					tmpzhengdanzhekou = p.zhengdanzhekou;
					tmpVipDscPrice = p.VipDscPrice;
					tmpHandDscTotal = p.HandDscTotal;
					tmpTotal = p.Total;

					// Per-unit shares of each discount field are taken from the original quantity,
					// so both parts of the split can be rebuilt from them.
					decimal MljTotalXiaoShu = p.MljTotal / p.Quantity;
					decimal DscQuantityXiaoShu = p.DscQuantity / p.Quantity;
					decimal DscTotalXiaoShu = p.DscTotal / p.Quantity;
					decimal DscTranXiaoShu = p.DscTran / p.Quantity;
					decimal DscZhengDanXiaoShu = p.DscZhengDan / p.Quantity;
					decimal zhengdanyouhuiXiaoShu = p.zhengdanyouhui / p.Quantity;
					decimal zhengdanzhekouXiaoShu = p.zhengdanzhekou / p.Quantity;
					decimal VipDscPriceXiaoShu = p.VipDscPrice / p.Quantity;
					decimal HandDscTotalXiaoShu = p.HandDscTotal / p.Quantity;
					decimal TotalXiaoShu = p.Total / p.Quantity;
					decimal PreTotalXiaoShu = p.PreTotal / p.Quantity;
					// icount is the number of coupons this row uses, the lesser of its quantity
					// and the coupons left. With quantity 5 and 3 coupons, icount is 3 and 2 units
					// stay uncouponed. With quantity 3 and 5 coupons, all 3 units are couponed.
					if (p.Quantity > Idx)
					{
						icount = Idx;
						isAllCoupon = false;
					}
					else
					{
						icount = p.Quantity;
						isAllCoupon = true;
					}

					// s2 is what the original row keeps: 1 unit when every unit is couponed (the
					// row itself then takes a coupon), otherwise the uncouponed units.
					decimal s2 = isAllCoupon ? decimal.One : (p.Quantity - icount);
					p.Total = Math.Round(TotalXiaoShu * s2, 2, MidpointRounding.AwayFromZero);
					p.PreTotal = Math.Round(PreTotalXiaoShu * s2, 2, MidpointRounding.AwayFromZero);

					p.MljTotal = Math.Round(MljTotalXiaoShu * s2, 2, MidpointRounding.AwayFromZero);
					p.DscQuantity = Math.Round(DscQuantityXiaoShu * s2, 2, MidpointRounding.AwayFromZero);
					p.DscTotal = Math.Round(DscTotalXiaoShu * s2, 2, MidpointRounding.AwayFromZero);
					p.DscTran = Math.Round(DscTranXiaoShu * s2, 2, MidpointRounding.AwayFromZero);
					p.DscZhengDan = Math.Round(DscZhengDanXiaoShu * s2, 2, MidpointRounding.AwayFromZero);
					p.zhengdanyouhui = Math.Round(zhengdanyouhuiXiaoShu * s2, 2, MidpointRounding.AwayFromZero);
					p.zhengdanzhekou = Math.Round(zhengdanzhekouXiaoShu * s2, 2, MidpointRounding.AwayFromZero);
					p.VipDscPrice = Math.Round(VipDscPriceXiaoShu * s2, 2, MidpointRounding.AwayFromZero);
					p.HandDscTotal = Math.Round(HandDscTotalXiaoShu * s2, 2, MidpointRounding.AwayFromZero);

					// These sums record what the original row and the new rows hold after
					// rounding, so any gap left by rounding can be given back to the original row
					// afterwards.
					sumTotal += p.Total;

					sumMljTotal += p.MljTotal;
					sumDscQuantity += p.DscQuantity;
					sumDscTotal += p.DscTotal;
					sumDscTran += p.DscTran;
					sumDscZhengDan += p.DscZhengDan;
					sumzhengdanyouhui += p.zhengdanyouhui;
					sumzhengdanzhekou += p.zhengdanzhekou;
					sumVipDscPrice += p.VipDscPrice;
					sumHandDscTotal += p.HandDscTotal;

					//当前券的数量不少于此商品的数量,将原商品数量置为1
					if (isAllCoupon)
					{
						// When every unit is couponed, the original row becomes the first coupon
						// row. For example, PrimeSalePrice 20, spec price 2 and coupon price 15
						// give Total 22, CoupnDsc 5 and SalePriceActual 17. Its discounts are
						// cleared, and icount drops by one because this row already uses a coupon.
						p.Quantity = s2; //1。减去一件商品，然后加到优惠券上面去，这样循环券数量
						decimal mljprice = 0.00m;
						if (p.IsPackage)
						{
							var tpackage = CurrUserLogin.CurrRetailProdInfo.FindAll(package => package.ParentRetailLocalId == p.RetailLocalId && package.IsPackageRetail == true).ToList();
							mljprice = tpackage.Sum(x => x.AddPrice);
							p.SalePrice = dPrice + mljprice;
							p.Total = p.PrimeSalePrice;
						}
						else
						{
							mljprice = p.GoodsSpecs == null || p.GoodsSpecs.Count == 0 ? 0.00m : (p.GoodsSpecs.Sum(spec => spec.price == null ? 0.00m : spec.price.Value));
							p.SalePrice = dPrice;
							p.Total = p.PrimeSalePrice + mljprice;
						}

						p.PreTotal = Math.Round((dPrice + mljprice) * s2, 2, MidpointRounding.AwayFromZero);
						p.CoupnSalePrice = dPrice;
						p.CoupnDsc = p.Total - mljprice - dPrice;
						p.PreDscTotal = p.zhengdanzhekou = p.zhengdanyouhui = p.DscZhengDan = p.DscTran = p.DscTotal = p.DscQuantity = p.VipDscPrice = p.MljTotal = p.HandDscTotal = p.BarcodeSingleWipeOutAmount = 0m;
						p.VipPrice = "";
						p.JHTGWayCode = channel;
						p.JHTGCode = CoupunList[CouponIdx]; //3。于是就产生了两条记录，一条是优惠券产生的记录，一条是1的记录
						p.DscRate = 100;
						CouponIdx++;
						Idx--;
						icount--;

						#region 处理组合商品的增量

						//处理组合商品的增量
						if (p.IsPackage)
						{
							//将所有散货调整为原来的1/系数
							foreach (RetailProdInfo package in CurrUserLogin.CurrRetailProdInfo.FindAll(package => package.ParentRetailLocalId == p.RetailLocalId && package.IsPackageRetail == true).ToList())
							{
								package.Quantity = Math.Round(package.Quantity / dQuantity, 3, MidpointRounding.AwayFromZero);
							}
						}

						p.SalePriceActual = dPrice + mljprice;

						#endregion
					}
					else
					{
						// With coupons for only part of the units, package parts are scaled to the
						// units the original row keeps.
						p.Quantity = s2; //解决优惠券数量小于商品数量的情况
						if (p.IsPackage)
						{
							//将所有散货调整为原来的1/系数
							foreach (RetailProdInfo package in CurrUserLogin.CurrRetailProdInfo.FindAll(package => package.ParentRetailLocalId == p.RetailLocalId && package.IsPackageRetail == true).ToList())
							{
								package.Quantity = Math.Round(package.Quantity / dQuantity, 3, MidpointRounding.AwayFromZero) * p.Quantity;
							}
						}
					}

					#region 处理组合商品的增量

					// 将增加的商品添加到商品列表中
					List<RetailProdInfo> tPack = null;
					//第一个商品为组合商品,处理此组合商品包含的散货商品
					if (p.IsPackage)
					{
						tPack = CurrUserLogin.CurrRetailProdInfo.FindAll(package => package.ParentRetailLocalId == p.RetailLocalId && package.IsPackageRetail == true).ToList();
					}

					//应该是减一，然后在增加对应的商品
					for (int i = 1; i <= icount; i++)//4。这里循环了减一后的数量次
					{
						RetailProdInfo t = JsonUtil.DeepCopy(tprodinfo);
						// Detail and online order ids are cleared so each clone is handled as a
						// new row rather than as the original.
						t.DetailId = 0;
						t.OrderRowID = 0;
						t.MljTotal = DataExtensions.DecRound(MljTotalXiaoShu, 2);
						t.DscQuantity = DataExtensions.DecRound(DscQuantityXiaoShu, 2);
						t.DscTotal = DataExtensions.DecRound(DscTotalXiaoShu, 2);
						t.DscTran = DataExtensions.DecRound(DscTranXiaoShu, 2);
						t.DscZhengDan = DataExtensions.DecRound(DscZhengDanXiaoShu, 2);
						t.zhengdanyouhui = DataExtensions.DecRound(zhengdanyouhuiXiaoShu, 2);
						t.zhengdanzhekou = DataExtensions.DecRound(zhengdanzhekouXiaoShu, 2);
						t.VipDscPrice = DataExtensions.DecRound(VipDscPriceXiaoShu, 2);
						t.HandDscTotal = DataExtensions.DecRound(HandDscTotalXiaoShu, 2);
						t.Total = DataExtensions.DecRound(TotalXiaoShu, 2);
						t.Quantity = 1; //减一

						t.CoupnSalePrice = dPrice;
						t.JHTGWayCode = channel; //增加券的支付方式和号码，以区别主商品
						t.JHTGCode = CoupunList[CouponIdx];
						sumTotal += t.Total;
						sumMljTotal += t.MljTotal;
						sumDscQuantity += t.DscQuantity;
						sumDscTotal += t.DscTotal;
						sumDscTran += t.DscTran;
						sumDscZhengDan += t.DscZhengDan;
						sumzhengdanyouhui += t.zhengdanyouhui;
						sumzhengdanzhekou += t.zhengdanzhekou;
						sumVipDscPrice += t.VipDscPrice;
						sumHandDscTotal += t.HandDscTotal;
						CouponIdx++;
						Idx--;

						#region 处理组合商品的增量

						// A fresh local id makes the clone separate from the template; package
						// parts and specs are then linked to this id.
						t.RetailLocalId = Guid.NewGuid().ToString();
						CurrUserLogin.CurrRetailProdInfo.Add(t);
						// JHTGCheckAddProdInfo receives every added row, including package parts.
						// When it is null, the added rows are not collected.
						JHTGCheckAddProdInfo?.Add(t);
						//处理组合商品的增量
						decimal packageAddPrice = 0.00m;
						//复制组合商品中包含的单品,并变更单品的父商品(组合商品)
						if (t.IsPackage)
						{
							t.detaillocalid = t.RetailLocalId;
							foreach (GoodTemp packageItem in t.GoodTemps)
							{
								var tmpPackageRetaiEntity = _tradeProdBC.myProdEntity(packageItem, "");
								if (tmpPackageRetaiEntity != null)
								{
									//添加单品的赠品信息

									if (tPack != null && tPack.Count > 0)
									{
										var thispack = tPack.Find(x => x.GoodsId == tmpPackageRetaiEntity.GoodsId);
										//复制赠品信息
										if (thispack != null && thispack.GoodsSpecs != null && thispack.GoodsSpecs.Count > 0)
										{
											tmpPackageRetaiEntity.GoodsSpecs = JsonUtil.DeepCopy(thispack.GoodsSpecs);
											tmpPackageRetaiEntity.flavor_price = thispack.flavor_price;
										}
									}

									tmpPackageRetaiEntity.AddPrice = packageItem.AddPrice;
									packageAddPrice += packageItem.AddPrice;
									tmpPackageRetaiEntity.DetailOldId = t.DetailId;
									// RecOrder is set to the current row count, which places the
									// part after the rows already in the list.
									tmpPackageRetaiEntity.RecOrder = CurrUserLogin.CurrRetailProdInfo.Count; //将该组合商品放到商品列表当前组合商品的下面
									//组合商品内的单品
									tmpPackageRetaiEntity.IsPackageRetail = true;
									tmpPackageRetaiEntity.detaillocalid = t.RetailLocalId; //设置为组合商品的明细Id
									tmpPackageRetaiEntity.ParentRetailLocalId = t.RetailLocalId;
									packageItem.ParterRetailLocalId = tmpPackageRetaiEntity.ParentRetailLocalId;
									tmpPackageRetaiEntity.IsPackageOptionalGroup = packageItem.IsPackageOptionalGroup;
									tmpPackageRetaiEntity.PackageOptionalGroupID = packageItem.CodeId;
									tmpPackageRetaiEntity.SalePrice = 0.00m;
									tmpPackageRetaiEntity.SalePriceActual = 0.00m;
									tmpPackageRetaiEntity.DscTotal = 0.00m;
									tmpPackageRetaiEntity.Total = 0.00m;
									tmpPackageRetaiEntity.PrimeSalePrice = 0.00m;
									tmpPackageRetaiEntity.PreTotal = 0.00m;
									//重新设置组合商品内的单品的RetailLocalId
									tmpPackageRetaiEntity.RetailLocalId = Guid.NewGuid().ToString();
									packageItem.RetailLocalId = tmpPackageRetaiEntity.RetailLocalId;
									tmpPackageRetaiEntity.PreDscTotal = 0.00m;
									tmpPackageRetaiEntity.Vip1Price = 0.00m;
									tmpPackageRetaiEntity.Vip2Price = 0.00m;
									tmpPackageRetaiEntity.Vip3Price = 0.00m;
									tmpPackageRetaiEntity.Vip4Price = 0.00m;
									tmpPackageRetaiEntity.Vip5Price = 0.00m;
									tmpPackageRetaiEntity.VipDscPrice = 0.00m;
									tmpPackageRetaiEntity.HandDscTotal = 0.00m;
									tmpPackageRetaiEntity.Quantity = tmpPackageRetaiEntity.Quantity * t.Quantity;
									tmpPackageRetaiEntity.MljTotal = 0.00m;
									CurrUserLogin.CurrRetailProdInfo.Add(tmpPackageRetaiEntity);
									JHTGCheckAddProdInfo?.Add(tmpPackageRetaiEntity);
								}
							}

							// The package total is kept at its prime price, as the existing
							// comment on this line notes.
							t.SalePrice = dPrice + packageAddPrice;
							t.Total = t.PrimeSalePrice; //不支持组合商品积点和会员价，所以保持和原价一致
						}
						else
						{
							if (t.GoodsSpecs != null && t.GoodsSpecs.Count > 0)
							{
								packageAddPrice = t.GoodsSpecs.Sum(x => x.price == null ? 0.00m : x.price.Value);
							}

							t.SalePrice = dPrice;
							t.Total = t.PrimeSalePrice + packageAddPrice;
						}

						t.PreTotal = dPrice + packageAddPrice;
						// The coupon discount is the list total minus spec or package extras minus
						// the coupon price, as on the original row.
						t.CoupnDsc = t.Total - packageAddPrice - dPrice;
						if (t.GoodsSpecs != null && t.GoodsSpecs.Count > 0)
						{
							t.GoodsSpecs.ForEach(x =>
							{
								// Specs get new local ids so a clone does not share spec ids with
								// the row it was copied from.
								x.localid = Guid.NewGuid().ToString();
							});
						}

						t.zhengdanzhekou = t.zhengdanyouhui = t.DscZhengDan = t.DscTran = t.DscTotal = t.DscQuantity = t.VipDscPrice = t.MljTotal = t.HandDscTotal = t.BarcodeSingleWipeOutAmount = 0m;
						t.VipPrice = "";
						t.SalePriceActual = dPrice + packageAddPrice;
						t.DscRate = 100;

						#endregion
					}

					#endregion

					// When only some units were couponed, the original row takes the rounding gap
					// between the pre-split values and the split sums. For example, Total 10 over
					// 3 units gives a clone of 3.33 and an original of 6.67, leaving a gap of 0.
					// The row is then marked as the uncouponed remainder.
					if (!isAllCoupon)
					{
						p.MljTotal += tmpMljTotal - sumMljTotal;
						p.DscQuantity += tmpDscQuantity - sumDscQuantity;
						p.DscTotal += tmpDscTotal - sumDscTotal;
						p.DscTran += tmpDscTran - sumDscTran;
						p.DscZhengDan += tmpDscZhengDan - sumDscZhengDan;
						p.zhengdanyouhui += tmpzhengdanyouhui - sumzhengdanyouhui;
						p.zhengdanzhekou += tmpzhengdanzhekou - sumzhengdanzhekou;
						p.VipDscPrice += tmpVipDscPrice - sumVipDscPrice;
						p.HandDscTotal += tmpHandDscTotal - sumHandDscTotal;
						p.Total += tmpTotal - sumTotal;
						p.IsJHTGLeft = true;
						if(CurrUserLogin.CurrReadAllOpt.PosOptPrm.RoundRange == 1 &&
						   CurrUserLogin.CurrReadAllOpt.PosOptPrm.nCutDegree != 0 &&
						   CurrUserLogin.CurrReadAllOpt.PosOptPrm.nAutoCut != 0 &&
						   CurrUserLogin.CurrReadAllOpt.PosOptPrm.nAutoCut != 4)
						{
							// The unexplained gap between list value and recorded discounts goes
							// to the barcode wipe-out amount under this rounding setup, and to
							// DscTotal otherwise. The unit price is then recomputed as Total /
							// Quantity.
							p.BarcodeSingleWipeOutAmount = DataExtensions.DecRound((p.PrimeSalePrice + p.flavor_price) * p.Quantity, 2) - p.MljTotal - p.DscQuantity
																   - p.DscZhengDan - p.zhengdanyouhui - p.zhengdanzhekou - p.VipDscPrice - p.HandDscTotal - p.Total;
							p.SalePriceActual = DataExtensions.DecRound(p.Total / p.Quantity, 2);
						}
						else
						{
							p.DscTotal += DataExtensions.DecRound((p.PrimeSalePrice+p.flavor_price) * p.Quantity, 2) - p.MljTotal - p.DscQuantity
						               - p.DscZhengDan - p.zhengdanyouhui - p.zhengdanzhekou - p.VipDscPrice - p.HandDscTotal - p.Total;
							p.SalePriceActual = DataExtensions.DecRound(p.Total / p.Quantity, 2);
						}
						
					}
				}
				else
				{
					// A row with quantity 1 or less is turned into a coupon row in place, priced
					// the same way as the original row in the all-coupon case.
					decimal mljprice = 0.00m;
					if (p.IsPackage)
					{
						var tpackage = CurrUserLogin.CurrRetailProdInfo.FindAll(package => package.ParentRetailLocalId == p.RetailLocalId && package.IsPackageRetail == true).ToList();
						mljprice = tpackage.Sum(x => x.AddPrice);
						p.SalePrice = dPrice + mljprice;
						p.Total = p.PrimeSalePrice;
					}
					else
					{
						mljprice = p.GoodsSpecs == null || p.GoodsSpecs.Count == 0 ? 0.00m : (p.GoodsSpecs.Sum(spec => spec.price == null ? 0.00m : spec.price.Value));
						p.SalePrice = dPrice;
						p.Total = p.PrimeSalePrice + mljprice;
					}

					p.PreTotal = dPrice + mljprice;
					p.CoupnSalePrice = dPrice;
					p.CoupnDsc = p.Total - mljprice - dPrice;
					p.PreDscTotal = p.zhengdanzhekou = p.zhengdanyouhui = p.DscZhengDan = p.DscTran = p.DscTotal = p.DscQuantity = p.VipDscPrice = p.MljTotal = p.HandDscTotal = p.BarcodeSingleWipeOutAmount = 0m;
					p.VipPrice = "";
					p.JHTGWayCode = channel;
					p.JHTGCode = CoupunList[CouponIdx];
					p.SalePriceActual = dPrice + mljprice;
					p.DscRate = 100;
					CouponIdx++;
					Idx--;
				}
			}

			// Promotions are recalculated only if a type 11 row was changed; the member flag
			// depends on whether the trade has a member name.
			if (iscanLiZe)//如果有理赔保障商品被换出，需要重置商品价格
			{
				//会员重算将所有商品的商品自动折扣清空
				PosCalculate.BarcodeSingleWipeOutAmountReset(CurrUserLogin.CurrRetailProdInfo);
				PosCalculate.SingleWipeOutAmountReset(CurrUserLogin.CurrRetailProdInfo);
				PromotionUtil.Instance.RecalcPromotionAfterVip(CurrUserLogin.CurrRetailProdInfo, !string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.VipName), true, false, CurrUserLogin.CurrSaleTradeInfo.VipID, true);
				PosCalculate.BarcodeSingleWipeOutAmount(CurrUserLogin.CurrRetailProdInfo);
				PosCalculate.SingleWipeOutAmount(CurrUserLogin.CurrRetailProdInfo);
			}
			// Under rounding ranges 0 and 2, the trade's automatic rounding discount is cleared
			// when no ordinary uncouponed, undeleted, unrefunded, non-free row with positive
			// quantity is left.
			if( CurrUserLogin.CurrReadAllOpt.PosOptPrm.RoundRange == 0 ||
			           CurrUserLogin.CurrReadAllOpt.PosOptPrm.RoundRange == 2)
			{
				//如果没有未用券的普通商品，就把自动折扣核减金额置为0
				if (CurrUserLogin.CurrRetailProdInfo.FindAll(x => !x.IsPackageRetail && string.IsNullOrEmpty(x.JHTGCode) && !x.IsDel && !x.IsRefund && x.Quantity > 0 && !x.IsFree).FirstOrDefault() == null)
				{
					CurrUserLogin.CurrSaleTradeInfo.AutoDscTotal = 0;
				}
			}
			// The trade is totalled again so the coupon rows' new prices reach the trade totals.
			PosCalculate.CalTotal(true, CurrUserLogin.CurrRetailProdInfo, true, false, true,true,true);
		}

		/// <summary>
		///     保存前台支付信息
		/// </summary>
		public bool PaymentFailedDeal(HistLsPayDetailEntityInfo payDetailEntityInfo, JObject jObject)
		{
			// Returns true only when the upload reply flags FormatErrorJson. The payment is then
			// kept as a failed line (IsPay 2) so payment stops. Any other failure just removes the
			// in-progress transaction entry and returns false.
			bool IsPayFail = false;
			//是第一次上传，需要判断是否能够存入在支付表里面
			if (DataExtensions.Obj2Bool(jObject["FormatErrorJson"]))//如果是上传参数比如json格式错误，那么应该提示，并且停止支付
			{
				payDetailEntityInfo.IsPay = 2;
				AddPayDetail(payDetailEntityInfo, 0);
				IsPayFail = true;
			}
			else //上传失败
			{
				CurrTransactionInfo.DelAfootPayInfo();
			}

			return IsPayFail;
		}

		public int AddPayDetail(HistLsPayDetailEntityInfo tempPay, int order)
		{
			// The payment is deep-copied, so later changes to tempPay do not reach the stored
			// line.
			HistLsPayDetailEntityInfo HistPayDetail = JsonUtil.DeepCopy(tempPay);

			// The order argument is overwritten, so the returned value is always the new line's
			// position: the paid-line count plus 1.
			HistPayDetail.RecOrder = CurrUserLogin.CurrHistLsPayDetailEntityInfo.Count + 1;
			order = HistPayDetail.RecOrder;
			HistPayDetail.IsNeedInsert = true;
			// Every added line is marked paid (1) unless it arrived as a failed line (2).
			HistPayDetail.IsPay = HistPayDetail.IsPay == 2 ? HistPayDetail.IsPay : 1;
			CurrUserLogin.CurrHistLsPayDetailEntityInfo.Add(HistPayDetail);
			// Snapshots of the payment, trade and rows are logged as a transaction; isFirst is
			// true when this is the only paid line.
			AddTransactionInfo(JsonUtil.DeepCopy(HistPayDetail), JsonUtil.DeepCopy(CurrUserLogin.CurrSaleTradeInfo), JsonUtil.DeepCopy(CurrUserLogin.CurrRetailProdInfo), CurrUserLogin.Mstep, CurrUserLogin.CurrHistLsPayDetailEntityInfo.Count == 1);
			return order;
		}

		private void AddTransactionInfo(HistLsPayDetailEntityInfo mHistLsPayDetailEntityInfo, CurrTradeInfo CurrSaleTradeInfo, List<RetailProdInfo> CurrRetailProdInfo, string Mstep, bool isFirst)
		{
			// Successful ZFB, WX and HZF payments write no transaction snapshot here. A JHTG
			// payment whose channel matches a row's coupon code is logged without the payment, and
			// every other payment is logged with it. The payment is always marked complete at the
			// end.
			var tmppay = mHistLsPayDetailEntityInfo;
			//排除已成功的支付宝、微信和HZF支付
			if (("ZFB".Equals(tmppay.PayType) || "WX".Equals(tmppay.PayType) || "HZF".Equals(tmppay.PayType)) && tmppay.IsPay != 2)
			{
			}
			else if ("JHTG".Equals(tmppay.PayType))
			{
				if (CurrRetailProdInfo.FindAll(x => x.JHTGCode == tmppay.belbebexChannel).Count > 0)
				{
					CurrTransactionInfo.AddTransactionInfo(CurrSaleTradeInfo, CurrRetailProdInfo, null, Mstep, isFirst);
				}
				else
				{
					CurrTransactionInfo.AddTransactionInfo(CurrSaleTradeInfo, CurrRetailProdInfo, tmppay, Mstep, isFirst);
				}
			}
			else
			{
				CurrTransactionInfo.AddTransactionInfo(CurrSaleTradeInfo, CurrRetailProdInfo, tmppay, Mstep, isFirst);
			}

			CurrTransactionInfo.CompletePayment(tmppay);
		}

		public bool HZFPayIsFindVIPDeal(string payCode, Form owner, ref PosMemberUtil posMemberUtil, ref bool isUseVip, bool isSelfWeighing = false, string payType = "",int jiuCanType=0)
		{
			//并未使用会员支付并且没有录入会员，查询会员
			if (CurrUserLogin.CurrSaleTradeInfo.VipID == 0 && CurrUserLogin.CurrSaleTradeInfo.TotalPay <= 0M)
			{
				isUseVip = false;
				decimal tmpBalance = 0.00m;
				posMemberUtil = new PosMemberUtil();
				if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.FasterHZFPayIsFindVIP != 0 && CurrUserLogin.CurrSaleTradeInfo.VipID <= 0)
				{
					// The member is looked up by the pay code; a missing or non-object data field
					// is logged and treated as no member.
					JObject result = JsonUtil.JsonToJObject(PosApi.getVipByAuthCode(payCode));
					JObject data = null;
					try
					{
						data = (JObject)result["data"];
					}
					catch (Exception e)
					{
						_log.Error("FasterPay", e);
						data = null;
					}
					if ((bool)result["isSuccess"] && data != null)
					{
						posMemberUtil.posMember = DowloadBaseData.JsonToPosMember(data);
						posMemberUtil.posMemberGrade = DowloadBaseData.JsonToMemberType(data);
						//添加会员成功之后，将会员等级存在支付交易中，修改交易错乱问题
						CurrUserLogin.CurrSaleTradeInfo.VipType = posMemberUtil.posMemberGrade;
                        // The total before the member is attached and a saved copy of the trade
                        // are kept, so the change can be shown and rolled back.
                        var tmptotal = CurrUserLogin.CurrSaleTradeInfo.Total;
						var tmpTrade = PosCalculate.SaveTradeInfos();
						CurrUserLogin.CurrSaleTradeInfo.VipID = posMemberUtil.posMember.id;
						CurrUserLogin.CurrSaleTradeInfo.VipName = posMemberUtil.posMember.vipname;
						// The self-weighing flow hands the member to its callback; otherwise
						// AfterVIPMember reprices as on the checkout form.
						if (isSelfWeighing)
						{
							SelfWeighingAfterVIPMember?.Invoke(posMemberUtil, true, owner);
						}
						else
						{
							AfterVIPMember(owner, posMemberUtil.posMember, payType, true, jiuCanType);
						}
						isUseVip = true;
						//增加录入会员重新加载小计
                        if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.FasterHZFPayIsFindVIP == 2)
                        {
                            // With FasterHZFPayIsFindVIP set to 2 and a changed total, the cashier
                            // picks between the member total and the original total. Keeping the
                            // member on a scan-to-order order also writes the member to the online
                            // order; if that fails, the trade is rolled back and the method
                            // returns false.
                            if (tmptotal != CurrUserLogin.CurrSaleTradeInfo.Total)
                            {
								using (FrmCustomDialog dialog = new FrmCustomDialog("原支付金额为：" + tmptotal.ToString() + "， 录入会员：" + CurrUserLogin.CurrSaleTradeInfo.VipName + " 后支付金额为：" + CurrUserLogin.CurrSaleTradeInfo.Total.ToString()+",  本次支付金额为：" + CurrUserLogin.CurrSaleTradeInfo.Total.ToString(), "温馨提示", "使用会员", "不使用会员", ""))
								{
									dialog.StartPosition = FormStartPosition.CenterScreen;
	                                if (dialog.ShowDialog(owner) == DialogResult.OK)
	                                {
	                                    _log.Debug("原小计:" + tmptotal + ",录入会员后小计:" + CurrUserLogin.CurrSaleTradeInfo.Total);
										if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable
											&& ReadAllOpt.isScanOrder
											&& CurrUserLogin.Mstep != "退货"
											&& !string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.PosOrderId))//扫码点餐
										{
											string errorMsg = string.Empty;
											if (!_posTableBc.OrderUpdateVip(CurrUserLogin.CurrSaleTradeInfo.PosOrderId, posMemberUtil.posMember.id, ref errorMsg))
											{
												PosCalculate.ResetTradeInfos(tmpTrade);
												FrmNewConfirmDialog msgBox = new FrmNewConfirmDialog(true, true, false);
												msgBox.SetInit(errorMsg, false, false);
												msgBox.ShowDialog(owner);
												return false;
											}

											_posTableBc.SetPosSaleOrderInfo(CurrUserLogin.CurrSaleTradeInfo.LsNo, CurrUserLogin.CurrSaleTradeInfo.PosOrderId,
												posMemberUtil.posMember.id, 0, false, false, 0);
										}
	                                }
	                                else
	                                {
	                                    // Declining the member rolls the trade back to the saved
	                                    // copy and clears the member, so the checks below find no
	                                    // member in use.
	                                    isUseVip = false;
	                                    posMemberUtil = new PosMemberUtil();
	                                    PosCalculate.ResetTradeInfos(tmpTrade);

										if (isSelfWeighing)
										{
											PosCalculate.ShowSelfWeighingResult("");
										}
	                                }
								}
                            }
                        }


						// Usable balance is stored value (at least 0) minus the held deposit. For
						// example, stored value 100 with deposit 30 gives 70.
						decimal tmpStoreBalance = 0.00m;
						if (posMemberUtil != null && posMemberUtil.posMember != null)
						{
							tmpStoreBalance = posMemberUtil.posMember.vipstore ?? 0.00m;
							tmpStoreBalance = tmpStoreBalance > 0 ? tmpStoreBalance : 0.00m;
						}

						decimal dHoldBalance = 0.00m;
						try
						{
							dHoldBalance = (data["deposit"] != null && !string.IsNullOrEmpty(data["deposit"].ToString())) ? (decimal)data["deposit"] : 0.00m;
						}
						catch
						{
							dHoldBalance = 0.00m;
						}

						tmpBalance = tmpStoreBalance - dHoldBalance;
						//储值支付优先：
						var tmpPayment = CurrUserLogin.CurrReadAllOpt.PayInfoList.FindAll(p => p.paymentcode == "HYQB" && !p.isdeleted).FirstOrDefault();
						// Returns true only when a member is in use, stored value is set to be
						// tried first, a stored-value (HYQB) payment method exists, and the usable
						// balance is positive and covers the whole trade total.
						if (isUseVip && CurrUserLogin.CurrReadAllOpt.PosOptPrm.StoredPayFirst
						    && tmpPayment != null
						    && tmpBalance > 0
						    && (tmpBalance - CurrUserLogin.CurrSaleTradeInfo.Total) >= 0)
						{
							return true;
						}
						if (isUseVip)
						{
							// Otherwise a member in use is recorded on the transaction, and the
							// method returns false.
							CurrTransactionInfo.CurrPosMemberUtil = posMemberUtil;
						}
					}
				}
			}
			return false;
		}
	}
}
