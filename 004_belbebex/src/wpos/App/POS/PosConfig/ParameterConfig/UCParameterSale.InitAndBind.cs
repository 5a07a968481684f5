/*
 * Copies the retail sale parameters from CurrUserLogin.CurrReadAllOpt.PosOptPrm into this
 * control's combo boxes and switches, and rearranges the layout to suit the business type and sale
 * edition. SetInit sets all the initial values. Where a stored value gives an index the combo box
 * cannot hold, it catches the exception and writes a fallback back into the settings. SetBind then
 * routes changes from every combo box and switch in the control's panels to the single handler
 * mcb_SelectedIndexChanged.
 */
using log4net;
using belbebex.pos.constant;
using belbebex.pos.model.cashierdb;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.ui;
using belbebex.pos.ui.UserControls;
using belbebex.ui.metro.Controls;
using belbebex.wpos.App.Components.PosTrade;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace belbebex.wpos.App.POS.PosConfig.ParameterConfig
{
	/// <summary>
	/// 零售参数设置
	/// </summary>
	public partial class UCParameterSale : UserControl
	{


		/// <summary>
		/// 初始化
		/// </summary>
		private void SetInit()
		{

			//组合菜单页面-购物车
			metroLabel19.Text = (CurrUserLogin.Business == "1" ?  "购物车套餐商品:" :  "购物车组合商品:");
			if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsShowPackDetail)
			{
				cbxShowPackDetail.SelectedIndex = 1;
			}
			else
			{
				cbxShowPackDetail.SelectedIndex = 0;
			}
			//设置去零方式。
			try
			{
				// RoundRange is used as the index directly. A value outside the list makes the
				// SelectedIndex setter throw, and the catch resets both the setting and the
				// selection to 0.
				newMetroComboBox_RoundRange.SelectedIndex = CurrUserLogin.CurrReadAllOpt.PosOptPrm.RoundRange;
			}
			catch
			{
				CurrUserLogin.CurrReadAllOpt.PosOptPrm.RoundRange = 0;
				newMetroComboBox_RoundRange.SelectedIndex = 0;
			}
			//去零算法
			if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.nAutoCut > 0)
			{
				try
				{
					// The stored value starts at 1 and the list at 0, so nAutoCut 2 selects index
					// 1. A value of 0 or less leaves the current selection unchanged.
					newMetroComboBox_Round.SelectedIndex = CurrUserLogin.CurrReadAllOpt.PosOptPrm.nAutoCut - 1;
				}
				catch
				{
					CurrUserLogin.CurrReadAllOpt.PosOptPrm.nAutoCut = 1;
					newMetroComboBox_Round.SelectedIndex = 1;
				}

			}
			//设置去零进度
			if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.nCutDegree == 1)
			{
				// The stored codes do not follow list order: 1→2, 2→3, 3→0, 5→1. Any other value,
				// such as 4, leaves the selection unchanged.
				this.newMetroComboBox_CutDegree.SelectedIndex = 2;
			}
			else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.nCutDegree == 2)
			{
				this.newMetroComboBox_CutDegree.SelectedIndex = 3;
			}
			else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.nCutDegree == 3)
			{
				this.newMetroComboBox_CutDegree.SelectedIndex = 0;
			}
			else if(CurrUserLogin.CurrReadAllOpt.PosOptPrm.nCutDegree==5)
			{
				newMetroComboBox_CutDegree.SelectedIndex = 1;

			}
			//设置数字精度
			if (1 == CurrUserLogin.CurrReadAllOpt.PosOptPrm.NumShow)
			{
				// NumShow 1–3 maps to index 0–2. Other values leave the precision box as it was.
				metroComboBox_precision.SelectedIndex = 0;
			}
			else if (2 == CurrUserLogin.CurrReadAllOpt.PosOptPrm.NumShow)
			{
				metroComboBox_precision.SelectedIndex = 1;
			}
			else if (3 == CurrUserLogin.CurrReadAllOpt.PosOptPrm.NumShow)
			{
				metroComboBox_precision.SelectedIndex = 2;
			}
			if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsAutoMerge == 0)
			{
				// The switch is inverted against the stored flag: IsAutoMerge 0 turns it on, and
				// any other value turns it off.
				BtnIsAutoMerge.Checked = true;
			}
			else
			{
				BtnIsAutoMerge.Checked = false;
			}

			//结算界面是否显示商品图片
			try
			{ 
				// The enum value starts at 1, so subtracting 1 gives the list index. An
				// out-of-range value is replaced by Normal_Img and index 1.
				metroComboBox_ShowGoods.SelectedIndex = (int)(CurrUserLogin.CurrReadAllOpt.PosOptPrm.ImageShow) - 1;
			}
			catch
			{
				CurrUserLogin.CurrReadAllOpt.PosOptPrm.ImageShow = GoodsShowModeEnum.Normal_Img;
				metroComboBox_ShowGoods.SelectedIndex = 1;

			}
			if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.showCurrentGood)
			{
				btnCurrentGoods.Checked = true;
			}
			else
			{
				btnCurrentGoods.Checked = false;
			}

			if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SerialMode == 1)
			{
				// SerialMode 1–3 picks index 0–2 and sets the matching prompt label. Other values
				// change neither.
				metroComboBox_Serial.SelectedIndex = 0;
				labSerialMode.Text = "结账时录入序号";
			}
			else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SerialMode == 2)
			{
				metroComboBox_Serial.SelectedIndex = 1;
				labSerialMode.Text = "结账时录入桌台";
			}
			else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SerialMode == 3)
			{
				metroComboBox_Serial.SelectedIndex = 2;
				labSerialMode.Text = "结账时录入取餐号";
			}

			btnNeedDeskNum.Checked = CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsNeedDeskNum == 1;

			btnIsEnterGuide.Checked = CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsEnterGuide;
			btnIsShowConfirmBox.Checked = CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsShowConfirmBox == "1";
			btnOpenPayment.Checked = CurrUserLogin.CurrReadAllOpt.PosOptPrm.PaymenConfirmation;

			try
			{
				// WeighingArea is used unshifted as the index. On failure it falls back to 3 in
				// both the setting and the box.
				metroComboBox_WeighingArea.SelectedIndex = (CurrUserLogin.CurrReadAllOpt.PosOptPrm.WeighingArea);
			}
			catch
			{
				CurrUserLogin.CurrReadAllOpt.PosOptPrm.WeighingArea = 3;
				metroComboBox_WeighingArea.SelectedIndex = 3;

			}

			btnTasteInformation.Checked = CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsAutomaticUpTaste;
			btnAutomaticPeeling.Checked = CurrUserLogin.CurrReadAllOpt.PosOptPrm.AutomaticPeeling;
			//快捷支付参数显示控制
			if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SaleEdition != 0 || CurrUserLogin.CurrReadAllOpt.PosOptPrm.LaunchMode == 1)
			{
				try
				{
					// Only payments whose paymentstatus is 0 are offered as quick-pay choices.
					var PayList = CurrUserLogin.CurrReadAllOpt.PayInfoList.FindAll(p => p.paymentstatus == 0).ToList();
					var ComQuicklyPayOne = new List<string>();
					var ComQuicklyPayTwo = new List<string>();
					//增加属性显示
					ComQuicklyPayOne.Add("未定义");
					//初始化数据
					foreach (var info in PayList)
					{
						// These codes, plus any code containing the listed fragments, are left out
						// of the quick-pay lists.
						if (info.paymentcode == "CKZF" || info.paymentcode == "YHQ" || info.paymentcode == "DYQ" || info.paymentcode.Contains("MTTG") || info.paymentcode.Contains("CIT") || info.paymentcode.Contains("JHTG"))
						{
							continue;
						}

						// Each entry is the payment name with spaces removed, two spaces, then the
						// code. The selection below rebuilds exactly this text to match an entry.
						ComQuicklyPayOne.Add(info.paymentname.Replace(" ", "") + "  " + info.paymentcode);
					}
					this.mcbExpressPayment1.DataSource = ComQuicklyPayOne;
					foreach (var item in ComQuicklyPayOne)
					{
						ComQuicklyPayTwo.Add(item);
					}
					// The second box gets its own copy of the list, so the two boxes do not share
					// one list as their binding source.
					this.mcbExpressPayment2.DataSource = ComQuicklyPayTwo;
					//判断小键盘第一选项是否设置，如果没有设置则默认为1
					var expressOne = PayList.Where(p => CurrUserLogin.CurrReadAllOpt.PosOptPrm.ExpressPaymentOne.Contains(p.paymentcode)).FirstOrDefault();
					if (!string.IsNullOrEmpty(CurrUserLogin.CurrReadAllOpt.PosOptPrm.ExpressPaymentOne) && expressOne != null)
					{
						this.mcbExpressPayment1.SelectedItem = expressOne.paymentname.Replace(" ", "") + "  " + expressOne.paymentcode;
					}
					else
					{
						// Index 1 is the first real payment after the placeholder. If no payment
						// survives the filter, this index does not exist, and the exception lands
						// in the catch below.
						mcbExpressPayment1.SelectedIndex = 1;
					}
					//判断小键盘第二选项是否设置，如果没有设置则默认为0
					var expressTwo = PayList.Where(p => CurrUserLogin.CurrReadAllOpt.PosOptPrm.ExpressPaymentTwo.Contains(p.paymentcode)).FirstOrDefault();
					if (!string.IsNullOrEmpty(CurrUserLogin.CurrReadAllOpt.PosOptPrm.ExpressPaymentTwo) && expressTwo != null)
					{
						this.mcbExpressPayment2.Text = expressTwo.paymentname.Replace(" ", "") + "  " + expressTwo.paymentcode;
					}
					else
					{
						// Index 0 is the placeholder entry, so an unset second key shows as
						// undefined.
						mcbExpressPayment2.SelectedIndex = 0;
					}
				}
				catch (Exception ex)
				{

					_log.Error("SetInit 异常", ex);
				}
			}
			else if (lblExpressPayment1.Visible)
			{
				//不显示小键盘的两个支付选项
				lblExpressPayment1.Visible = false;
				mcbExpressPayment1.Visible = false;
				lblExpressPayment2.Visible = false;
				mcbExpressPayment2.Visible = false;
				// Every switch, label and combo box in the payment panel moves up 102 pixels to
				// close the gap left by the two hidden rows. The Visible check above means this
				// happens only once, even if SetInit runs again.
				foreach (var item in pnlPayment.Controls)
				{

					if (item is BtnSwitchNew)
					{
						(item as BtnSwitchNew).Top -= 102;
					}
					if (item is Label)
					{
						(item as Label).Top -= 102;
					}
					if (item is MetroComboBox)
					{
						(item as MetroComboBox).Top -= 102;
					}
				}
				pnlPayment.Height -= 102;

			}

			if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsAutoPopupCardEdit)
			{
				btnAutoPopupCardEdit.Checked = true;
			}
			else
			{
				btnAutoPopupCardEdit.Checked = false;
			}

			//隐藏序号输入选项

			if (CurrUserLogin.Business != "1")
			{
				if (metroComboBox_Serial.Visible)
				{
					// Switches and labels move up 51 pixels, except the two quick-pay labels. Of
					// the combo boxes, only mcbDefaultPaySelection moves. The shift runs only
					// while the serial box is still visible, so it is applied once.
					foreach (var item in pnlPayment.Controls)
					{

						if (item is BtnSwitchNew)
						{
							(item as BtnSwitchNew).Top -= 51;
						}
						if (item is Label && (item as Label).Name != "lblExpressPayment1" && (item as Label).Name != "lblExpressPayment2")
						{
							(item as Label).Top -= 51;
						}
					}
					pnlPayment.Height -= 51;
					mcbDefaultPaySelection.Top -= 51;
				}				
				// This runs before the serial box is hidden below. While the box is still visible,
				// SetPnlSaleLocation can see it and move the guide switch.
				SetPnlSaleLocation();
				lblSerial.Visible = false;
				metroComboBox_Serial.Visible = false;
				labSerialMode.Visible = false;
				btnNeedDeskNum.Visible = false;
			}
			else
			{
				lblSerial.Visible = true;
				metroComboBox_Serial.Visible = true;
				labSerialMode.Visible = true;
				btnNeedDeskNum.Visible = true;
				btnNeedDeskNum.Enabled = true;
			}
			label_currentgood.Text = (CurrUserLogin.Business == "1" ?  "时价商品自动弹窗" :  "不定价商品弹窗");


			btnInventoryWarning.Checked = CurrUserLogin.CurrReadAllOpt.PosOptPrm.InventoryWarning;
			mcbIsAddGoodsWarning.SelectedIndex = CurrUserLogin.CurrReadAllOpt.PosOptPrm.Voice_ModelType;
			btnAddGoodsVoice.Checked = CurrUserLogin.CurrReadAllOpt.PosOptPrm.Voice_AddGoods;
			btnAuthCodeVoice.Checked = CurrUserLogin.CurrReadAllOpt.PosOptPrm.Voice_AuthCode;
			btnIsSpeechCheckOut.Checked = CurrUserLogin.CurrReadAllOpt.PosOptPrm.Voice_IsSpeechCheckOut;
			btnPayMoneyVoice.Checked = CurrUserLogin.CurrReadAllOpt.PosOptPrm.Voice_PayMoney;
			btnScanAddGoodsVoice.Checked = CurrUserLogin.CurrReadAllOpt.PosOptPrm.Voice_ScanAddGoods;
			btnMiniProgrmOrderVoice.Checked = CurrUserLogin.CurrReadAllOpt.PosOptPrm.Voice_MiniProgrmOrder;
			btnWaiMaiVoice.Checked = CurrUserLogin.CurrReadAllOpt.PosOptPrm.Voice_WaiMaiOrder;
			btnCashierPageGoodsSearch.Checked = CurrUserLogin.CurrReadAllOpt.PosOptPrm.CashierPageGoodsSearch == 0;

			btnUnknowProdAddArchives.Checked = CurrUserLogin.CurrReadAllOpt.PosOptPrm.UnknowProdAddArchives;
			btnProdMemoShowList.Checked = CurrUserLogin.CurrReadAllOpt.PosOptPrm.ProdMemoShowList;
			if (CurrUserLogin.CurrReadAllOpt.GoodsInfo.UncodedGoods != null && CurrUserLogin.CurrReadAllOpt.GoodsInfo.UncodedGoods.toweigh == 1)
			{
				btnUncode.Checked = true;
			}
			else
			{
				btnUncode.Checked = false;
			}
            btnReplay.Checked = CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsReplay == 1;
            btnNotPrintReceived.Checked = CurrUserLogin.CurrReadAllOpt.PosOptPrm.NotPrintReceived == 1;
            // The no-print-receipt option is shown only while replay is on.
            btnNotPrintReceived.Visible = btnReplay.Checked;
            lblNotPrintReceived.Visible = btnReplay.Checked;

			// Inverted: IsCreateWithoutCardMember 0 turns the switch on.
			btnNoCard.Checked = CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsCreateWithoutCardMember == 0;
			btnCardManage.Checked = CurrUserLogin.CurrReadAllOpt.PosOptPrm.isManagement == 1;
			//抹零相关
			btnIsUpwindowToconfirm.Checked = CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsUpwindowToconfirm;
			btnHZFPay.Checked = CurrUserLogin.CurrReadAllOpt.PosOptPrm.FasterHZFPay;
			btnCZPay.Checked = CurrUserLogin.CurrReadAllOpt.PosOptPrm.FasterCZPay;
			edtFirstOrderNumber.Text = CurrUserLogin.CurrReadAllOpt.PosOptPrm.FirstOrderNumber;
			cbxOrderNumberRule.SelectedIndex = CurrUserLogin.CurrReadAllOpt.PosOptPrm.OrderNumberRule;
			// The first-order-number field shows only for rule index 0. The table-launch check
			// further down can hide it again.
			edtFirstOrderNumber.Visible = cbxOrderNumberRule.SelectedIndex == 0;
			if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.FasterHZFPayIsFindVIP == 0)
			{
				btnFasterHZFPayIsFindVIP.Checked = false;
				btnIsShowVipWindow.Checked = false;
				btnIsShowVipWindow.Visible = false;
				lblIsShowVipWindow.Visible = false;
				lblStoredPayFirst.Visible = false;
				btnStoredPayFirst.Visible = false;

				// With VIP lookup off, the stored-pay-first row is hidden, and the CZ confirm row
				// takes over its screen position.
				btnCZPayConfirm.Location = new Point( btnStoredPayFirst.Location.X, btnStoredPayFirst.Location.Y);
				lblCZPayConfirm.Location = new Point( lblStoredPayFirst.Location.X, lblStoredPayFirst.Location.Y);

				SetLocationAfterChange();
			}
			else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.FasterHZFPayIsFindVIP == 1)
			{
				btnFasterHZFPayIsFindVIP.Checked = true;
				btnIsShowVipWindow.Checked = false;
				btnIsShowVipWindow.Visible = true;
				lblIsShowVipWindow.Visible = true;
			}
			else
			{
				btnFasterHZFPayIsFindVIP.Checked = true;
				btnIsShowVipWindow.Checked = true;
				btnIsShowVipWindow.Visible = true;
				lblIsShowVipWindow.Visible = true;
			}
			// This runs after the VIP branches, so it re-shows the stored-pay-first row even when
			// the 0 case hid it.
			if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.StoredPayFirst)
			{
				lblStoredPayFirst.Visible = true;
				btnStoredPayFirst.Visible = true;
				btnStoredPayFirst.Checked = true;
			}
			// ClassificationDisplayMode starts at 1. No catch here, so an out-of-range value
			// throws out of SetInit.
			this.metroComboBox_Classification.SelectedIndex = CurrUserLogin.CurrReadAllOpt.PosOptPrm.ClassificationDisplayMode - 1;
			btnCZPayConfirm.Checked = CurrUserLogin.CurrReadAllOpt.PosOptPrm.CZPayConfirm;
			//商品排序规则
			if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.GoodsOrderingRules == -1)
			{
				// GoodsOrderingRules -1 selects index 1 and 1 selects index 0. Other values leave
				// the sort box unchanged.
				cboxGoodsSort.SelectedIndex = 1;
			}
			if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.GoodsOrderingRules == 1)
			{
				cboxGoodsSort.SelectedIndex = 0;
			}
			//台位开台模式隐藏取餐号相关配置项
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
            {
                // Table-launch mode hides the pickup-number settings, overriding the visibility
                // set for edtFirstOrderNumber earlier.
                label20.Visible = false;
                cbxOrderNumberRule.Visible = false;
                edtFirstOrderNumber.Visible = false;
                label21.Visible = false;
            }
			btnSelfWeighingCashPay.Checked = CurrUserLogin.CurrReadAllOpt.PosOptPrm.SelfWeighingCashPay;
			btnVipCouponTip.Checked = CurrUserLogin.CurrReadAllOpt.PosOptPrm.VipCouponTip;
			mcbDefaultPaySelection.SelectedIndex = CurrUserLogin.CurrReadAllOpt.PosOptPrm.DefaultPaySelection;
        }

        /// <summary>
        /// Moves the entry-guide switch and its label to fixed X positions while keeping their Y.
        /// It acts only while the serial combo box is visible.
        /// </summary>
        private void SetPnlSaleLocation()
		{
			if (metroComboBox_Serial.Visible)
			{
				btnIsEnterGuide.Location = new Point(15, btnIsEnterGuide.Location.Y);
				lblIsEnterGuide.Location = new Point(67, lblIsEnterGuide.Location.Y);
			}
		}

		/// <summary>
		/// 事件绑定
		/// </summary>
		private void SetBind()
        {
            // Only direct Panel children of this control are scanned. Combo boxes or switches
            // nested deeper, or placed outside a panel, get no handler here.
            foreach (var item in Controls)
            {
                if (item is Panel)
                {
                    var comboBoxes = ((Panel)item).Controls.OfType<MetroComboBox>().ToList();
                    if (comboBoxes!=null)
                    {
						comboBoxes.ForEach(x =>

                      {
                          // Detaching before attaching keeps a single subscription per control
                          // when SetBind runs more than once.
                          x.SelectedIndexChanged -= mcb_SelectedIndexChanged;
                          x.SelectedIndexChanged += mcb_SelectedIndexChanged;
                      });
                    }                   


                    var switchButtons = ((Panel)item).Controls.OfType<BtnSwitchNew>().ToList();
                    if (switchButtons!=null)
                    {
						switchButtons.ForEach(x =>

						{
							// Switch toggles go to the same handler as combo box changes.
							x.CheckedChanged -= mcb_SelectedIndexChanged;
							x.CheckedChanged += mcb_SelectedIndexChanged;
						});
					}                    
                }
            }
			mcbExpressPayment1.SelectedIndexChanged -= mcb_SelectedIndexChanged;
			mcbExpressPayment2.SelectedIndexChanged -= mcb_SelectedIndexChanged;
			// The quick-pay boxes are switched from SelectedIndexChanged to
			// SelectionChangeCommitted. In WinForms that event fires only when the user commits a
			// choice, so setting the data source or selection from code does not reach the
			// handler.
			mcbExpressPayment1.SelectionChangeCommitted += mcb_SelectedIndexChanged;
			mcbExpressPayment2.SelectionChangeCommitted += mcb_SelectedIndexChanged;
		}
    }
}
