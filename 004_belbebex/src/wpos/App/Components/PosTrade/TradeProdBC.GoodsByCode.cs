/*
 * Looks up sellable goods and packages for a typed code in the in-memory catalogue at
 * CurrUserLogin.CurrReadAllOpt.GoodsInfo and turns each hit into a GoodTemp for the cashier
 * screen. The CashierPageGoodsSearch option picks exact matching (value 1) or partial matching
 * (any other value). CashierPageGoodsSearchType (0 to 4) picks which fields are compared, and
 * isparentid limits the goods query to rows whose parentid is 0. Items and packages are queried
 * separately and each list is capped at limitCount. Both lists then pass through the menu filter,
 * which only applies when MenuId is above zero, and get promotion info from CheckPromotion. An
 * optional weighed-goods filter runs before the final cap.
 */
using Newtonsoft.Json;
using belbebex.core.tts;
using belbebex.pos.goods.models;
using belbebex.pos.model.cashierdb;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.model.orderdb;
using belbebex.pos.utils;
using belbebex.wpos.App.Common;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.Properties;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data.SQLite;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Web;
using System.Windows.Forms;

namespace belbebex.wpos.App.Components.PosTrade
{
	/* 商品业务处理类 */
	public partial class TradeProdBC
	{
		/*         * 根据条码获取商品列表
         * 
         * 1.注意同时要处理促销实体，查看此商品是否有打折这些信息
         * 2.认定商品条件：1.在商品信息表中，能找到此条码
         *                2.在商品条码表中，能找到此条码
         * 添加判断条件，是否根据商品编码查询商品
         *         */

		public List<GoodTemp> GetGoodsByCode(string str_code, int limitCount = 45, bool isparentid = true, bool forYBZ = false)
		{
			// The result list: every matched item and package that passes the menu check, with
			// items added before packages.
			List<GoodTemp> goodTemps = new List<GoodTemp>();
			// Both lists start empty, so a CashierPageGoodsSearchType outside 0 to 4 matches
			// nothing and the method returns an empty list.
			List<Item> matchedItems = new List<Item>();
			List<Package> matchedPackages = new List<Package>();
			// Value 1 means exact matching. In this branch barcodes, goods code and goods name
			// must equal str_code exactly and case-sensitively, and only the mnemonic is compared
			// after upper-casing both sides.
			if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.CashierPageGoodsSearch == 1)
			{
				// With isparentid set, every goods query below also requires parentid == 0. The
				// package queries further down never apply this condition.
				if (isparentid)
				{
					if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.CashierPageGoodsSearchType == 0)
					{
						// Type 0 is the widest exact search: main barcode, any extra barcode from
						// GoodsBarCodeR, goods code, goods name, or mnemonic. The group join with
						// DefaultIfEmpty is a left join, so an item with no extra barcodes still
						// yields one row with v null, and one with three extra barcodes yields
						// three rows; Distinct collapses these back to one. Ordering by mnemonic
						// length puts the shortest mnemonics first before Take(limitCount) cuts
						// the list; for example "PG" ranks ahead of "PGJ".
						matchedItems = (from a in CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses
						         join oo in CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsBarCodeR on a.id equals oo.goodsId into u
						         from v in u.DefaultIfEmpty()
						         where ((a.barcode != null && a.barcode.Equals(str_code)) || (v != null && v.barCode.Equals(str_code)) || a.goodscode.Equals(str_code) || a.goodsname.Equals(str_code) || a.mnemonic.ToUpper().Equals(str_code.ToUpper())) && a.parentid == 0
						         select a).Distinct().OrderBy(p => p.mnemonic.Length).Skip(0).Take(limitCount).ToList();
					}
					else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.CashierPageGoodsSearchType == 1)
					{
						// Type 1 compares the two barcode sources and the exact goods name only.
						matchedItems = (from a in CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses
						         join oo in CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsBarCodeR on a.id equals oo.goodsId into u
						         from v in u.DefaultIfEmpty()
						         where ((a.barcode != null && a.barcode.Equals(str_code)) || (v != null && v.barCode.Equals(str_code)) || a.goodsname.Equals(str_code)) && a.parentid == 0
						         select a).Distinct().OrderBy(p => p.mnemonic.Length).Skip(0).Take(limitCount).ToList();
					}
					else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.CashierPageGoodsSearchType == 2)
					{
						// Type 2 is barcode-only: the item's own barcode or any of its rows in
						// GoodsBarCodeR.
						matchedItems = (from a in CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses
						         join oo in CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsBarCodeR on a.id equals oo.goodsId into u
						         from v in u.DefaultIfEmpty()
						         where ((a.barcode != null && a.barcode.Equals(str_code)) || (v != null && v.barCode.Equals(str_code))) && a.parentid == 0
						         select a).Distinct().OrderBy(p => p.mnemonic.Length).Skip(0).Take(limitCount).ToList();
					}
					else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.CashierPageGoodsSearchType == 3)
					{
						// Type 3 compares barcodes plus the mnemonic, ignoring case, so the input
						// "pg" matches the mnemonic "PG".
						matchedItems = (from a in CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses
						         join oo in CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsBarCodeR on a.id equals oo.goodsId into u
						         from v in u.DefaultIfEmpty()
						         where ((a.barcode != null && a.barcode.Equals(str_code)) || (v != null && v.barCode.Equals(str_code)) || a.mnemonic.ToUpper().Equals(str_code.ToUpper())) && a.parentid == 0
						         select a).Distinct().OrderBy(p => p.mnemonic.Length).Skip(0).Take(limitCount).ToList();
					}
					else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.CashierPageGoodsSearchType == 4)
					{
						// Type 4 also compares barcodes, but a mnemonic hit counts only when
						// toweigh == 1. A non-weighed item can still be found by its barcode.
						matchedItems = (from a in CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses
						         join oo in CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsBarCodeR on a.id equals oo.goodsId into u
						         from v in u.DefaultIfEmpty()
						         where ((a.barcode != null && a.barcode.Equals(str_code)) || (v != null && v.barCode.Equals(str_code)) || (a.mnemonic.ToUpper().Equals(str_code.ToUpper()) && a.toweigh == 1)) && a.parentid == 0
						         select a).Distinct().OrderBy(p => p.mnemonic.Length).Skip(0).Take(limitCount).ToList();
					}
				}
				else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.CashierPageGoodsSearchType == 0)
				{
					// This chain and the next four repeat types 0 to 4 without the parentid == 0
					// condition, so items with any parentid can match.
					matchedItems = (from a in CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses
					         join oo in CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsBarCodeR on a.id equals oo.goodsId into u
					         from v in u.DefaultIfEmpty()
					         where (a.barcode != null && a.barcode.Equals(str_code)) || (v != null && v.barCode.Equals(str_code)) || a.goodscode.Equals(str_code) || a.goodsname.Equals(str_code) || a.mnemonic.ToUpper().Equals(str_code.ToUpper())
					         select a).Distinct().OrderBy(p => p.mnemonic.Length).Skip(0).Take(limitCount).ToList();
				}
				else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.CashierPageGoodsSearchType == 1)
				{
					matchedItems = (from a in CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses
					         join oo in CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsBarCodeR on a.id equals oo.goodsId into u
					         from v in u.DefaultIfEmpty()
					         where (a.barcode != null && a.barcode.Equals(str_code)) || (v != null && v.barCode.Equals(str_code)) || a.goodsname.Equals(str_code)
					         select a).Distinct().OrderBy(p => p.mnemonic.Length).Skip(0).Take(limitCount).ToList();
				}
				else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.CashierPageGoodsSearchType == 2)
				{
					matchedItems = (from a in CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses
					         join oo in CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsBarCodeR on a.id equals oo.goodsId into u
					         from v in u.DefaultIfEmpty()
					         where (a.barcode != null && a.barcode.Equals(str_code)) || (v != null && v.barCode.Equals(str_code))
					         select a).Distinct().OrderBy(p => p.mnemonic.Length).Skip(0).Take(limitCount).ToList();
				}
				else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.CashierPageGoodsSearchType == 3)
				{
					matchedItems = (from a in CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses
					         join oo in CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsBarCodeR on a.id equals oo.goodsId into u
					         from v in u.DefaultIfEmpty()
					         where (a.barcode != null && a.barcode.Equals(str_code)) || (v != null && v.barCode.Equals(str_code)) || a.mnemonic.ToUpper().Equals(str_code.ToUpper())
					         select a).Distinct().OrderBy(p => p.mnemonic.Length).Skip(0).Take(limitCount).ToList();
				}
				else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.CashierPageGoodsSearchType == 4)
				{
					matchedItems = (from a in CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses
					         join oo in CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsBarCodeR on a.id equals oo.goodsId into u
					         from v in u.DefaultIfEmpty()
					         where (a.barcode != null && a.barcode.Equals(str_code)) || (v != null && v.barCode.Equals(str_code)) || (a.mnemonic.ToUpper().Equals(str_code.ToUpper()) && a.toweigh == 1)
					         select a).Distinct().OrderBy(p => p.mnemonic.Length).Skip(0).Take(limitCount).ToList();
				}
				// Packages are searched with the same type codes. They use the same GoodsBarCodeR
				// table, joined on package id, and their own barCode, packagename and mnemonic
				// fields.
				if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.CashierPageGoodsSearchType == 0)
				{
					// Each package list is capped at limitCount on its own, so items and packages
					// together can reach twice the limit before the final Take.
					matchedPackages = (from o in CurrUserLogin.CurrReadAllOpt.GoodsInfo.Packages
					         join oo in CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsBarCodeR on o.id equals oo.goodsId into u
					         from v in u.DefaultIfEmpty()
					         where (o.barCode != null && o.barCode.Equals(str_code)) || (v != null && v.barCode.Equals(str_code)) || o.packagename.Equals(str_code) || o.mnemonic.ToUpper().Equals(str_code.ToUpper())
					         select o).Distinct().OrderBy(p => p.mnemonic.Length).Skip(0).Take(limitCount).ToList();
				}
				else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.CashierPageGoodsSearchType == 1)
				{
					matchedPackages = (from o in CurrUserLogin.CurrReadAllOpt.GoodsInfo.Packages
					         join oo in CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsBarCodeR on o.id equals oo.goodsId into u
					         from v in u.DefaultIfEmpty()
					         where (o.barCode != null && o.barCode.Equals(str_code)) || (v != null && v.barCode.Equals(str_code)) || o.packagename.Equals(str_code)
					         select o).Distinct().OrderBy(p => p.mnemonic.Length).Skip(0).Take(limitCount).ToList();
				}
				else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.CashierPageGoodsSearchType == 2)
				{
					matchedPackages = (from o in CurrUserLogin.CurrReadAllOpt.GoodsInfo.Packages
					         join oo in CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsBarCodeR on o.id equals oo.goodsId into u
					         from v in u.DefaultIfEmpty()
					         where (o.barCode != null && o.barCode.Equals(str_code)) || (v != null && v.barCode.Equals(str_code))
					         select o).Distinct().OrderBy(p => p.mnemonic.Length).Skip(0).Take(limitCount).ToList();
				}
				else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.CashierPageGoodsSearchType == 3)
				{
					matchedPackages = (from o in CurrUserLogin.CurrReadAllOpt.GoodsInfo.Packages
					         join oo in CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsBarCodeR on o.id equals oo.goodsId into u
					         from v in u.DefaultIfEmpty()
					         where (o.barCode != null && o.barCode.Equals(str_code)) || (v != null && v.barCode.Equals(str_code)) || o.mnemonic.ToUpper().Equals(str_code.ToUpper())
					         select o).Distinct().OrderBy(p => p.mnemonic.Length).Skip(0).Take(limitCount).ToList();
				}
				else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.CashierPageGoodsSearchType == 4)
				{
					// For packages, the weighed flag in type 4 is the bool isWeigh rather than the
					// integer toweigh used for items.
					matchedPackages = (from o in CurrUserLogin.CurrReadAllOpt.GoodsInfo.Packages
					         join oo in CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsBarCodeR on o.id equals oo.goodsId into u
					         from v in u.DefaultIfEmpty()
					         where (o.barCode != null && o.barCode.Equals(str_code)) || (v != null && v.barCode.Equals(str_code)) || (o.mnemonic.ToUpper().Equals(str_code.ToUpper()) && o.isWeigh == true)
					         select o).Distinct().OrderBy(p => p.mnemonic.Length).Skip(0).Take(limitCount).ToList();
				}
			}
			else
			{
				// Partial matching. Not every field switches to Contains here: types 1, 3 and 4
				// still need an exact barcode, while names and mnemonics are compared with
				// Contains after upper-casing both sides.
				if (isparentid)
				{
					if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.CashierPageGoodsSearchType == 0)
					{
						// Type 0 applies Contains to both barcodes, goods code, name and mnemonic.
						// For example, "123" matches the barcode "6901234". Goods code and
						// barcodes keep their case, while name and mnemonic ignore it.
						matchedItems = (from a in CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses
						         join oo in CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsBarCodeR on a.id equals oo.goodsId into u
						         from v in u.DefaultIfEmpty()
						         where (a.barcode.Contains(str_code) || (v != null && v.barCode.Contains(str_code)) || a.goodscode.Contains(str_code) || a.goodsname.ToUpper().Contains(str_code.ToUpper()) || a.mnemonic.ToUpper().Contains(str_code.ToUpper())) && a.parentid == 0
						         select a).Distinct().OrderBy(p => p.mnemonic.Length).Skip(0).Take(limitCount).ToList();
					}
					else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.CashierPageGoodsSearchType == 1)
					{
						// Type 1: exact barcode, or a goods name containing str_code, ignoring
						// case.
						matchedItems = (from a in CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses
						         join oo in CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsBarCodeR on a.id equals oo.goodsId into u
						         from v in u.DefaultIfEmpty()
						         where ((a.barcode != null && a.barcode.Equals(str_code)) || (v != null && v.barCode.Equals(str_code)) || a.goodsname.ToUpper().Contains(str_code.ToUpper())) && a.parentid == 0
						         select a).Distinct().OrderBy(p => p.mnemonic.Length).Skip(0).Take(limitCount).ToList();
					}
					else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.CashierPageGoodsSearchType == 2)
					{
						// Type 2: partial match on either barcode source. This allows the tail or
						// middle of a barcode to find an item.
						matchedItems = (from a in CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses
						         join oo in CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsBarCodeR on a.id equals oo.goodsId into u
						         from v in u.DefaultIfEmpty()
						         where (a.barcode.Contains(str_code) || (v != null && v.barCode.Contains(str_code))) && a.parentid == 0
						         select a).Distinct().OrderBy(p => p.mnemonic.Length).Skip(0).Take(limitCount).ToList();
					}
					else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.CashierPageGoodsSearchType == 3)
					{
						// Type 3: exact barcode, or a mnemonic containing str_code, ignoring case.
						matchedItems = (from a in CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses
						         join oo in CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsBarCodeR on a.id equals oo.goodsId into u
						         from v in u.DefaultIfEmpty()
						         where ((a.barcode != null && a.barcode.Equals(str_code)) || (v != null && v.barCode.Equals(str_code)) || a.mnemonic.ToUpper().Contains(str_code.ToUpper())) && a.parentid == 0
						         select a).Distinct().OrderBy(p => p.mnemonic.Length).Skip(0).Take(limitCount).ToList();
					}
					else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.CashierPageGoodsSearchType == 4)
					{
						// Type 4: exact barcode, or a mnemonic containing str_code on an item with
						// toweigh == 1.
						matchedItems = (from a in CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses
						         join oo in CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsBarCodeR on a.id equals oo.goodsId into u
						         from v in u.DefaultIfEmpty()
						         where ((a.barcode != null && a.barcode.Equals(str_code)) || (v != null && v.barCode.Equals(str_code)) || (a.mnemonic.ToUpper().Contains(str_code.ToUpper()) && a.toweigh == 1)) && a.parentid == 0
						         select a).Distinct().OrderBy(p => p.mnemonic.Length).Skip(0).Take(limitCount).ToList();
					}
				}
				else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.CashierPageGoodsSearchType == 0)
				{
					// Same five partial-match types as above, without the parentid == 0
					// restriction.
					matchedItems = (from a in CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses
					         join oo in CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsBarCodeR on a.id equals oo.goodsId into u
					         from v in u.DefaultIfEmpty()
					         where a.barcode.Contains(str_code) || (v != null && v.barCode.Contains(str_code)) || a.goodscode.Contains(str_code) || a.goodsname.ToUpper().Contains(str_code.ToUpper()) || a.mnemonic.ToUpper().Contains(str_code.ToUpper())
					         select a).Distinct().OrderBy(p => p.mnemonic.Length).Skip(0).Take(limitCount).ToList();
				}
				else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.CashierPageGoodsSearchType == 1)
				{
					matchedItems = (from a in CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses
					         join oo in CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsBarCodeR on a.id equals oo.goodsId into u
					         from v in u.DefaultIfEmpty()
					         where (a.barcode != null && a.barcode.Equals(str_code)) || (v != null && v.barCode.Equals(str_code)) || a.goodsname.ToUpper().Contains(str_code.ToUpper())
					         select a).Distinct().OrderBy(p => p.mnemonic.Length).Skip(0).Take(limitCount).ToList();
				}
				else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.CashierPageGoodsSearchType == 2)
				{
					matchedItems = (from a in CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses
					         join oo in CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsBarCodeR on a.id equals oo.goodsId into u
					         from v in u.DefaultIfEmpty()
					         where a.barcode.Contains(str_code) || (v != null && v.barCode.Contains(str_code))
					         select a).Distinct().OrderBy(p => p.mnemonic.Length).Skip(0).Take(limitCount).ToList();
				}
				else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.CashierPageGoodsSearchType == 3)
				{
					matchedItems = (from a in CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses
					         join oo in CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsBarCodeR on a.id equals oo.goodsId into u
					         from v in u.DefaultIfEmpty()
					         where (a.barcode != null && a.barcode.Equals(str_code)) || (v != null && v.barCode.Equals(str_code)) || a.mnemonic.ToUpper().Contains(str_code.ToUpper())
					         select a).Distinct().OrderBy(p => p.mnemonic.Length).Skip(0).Take(limitCount).ToList();
				}
				else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.CashierPageGoodsSearchType == 4)
				{
					matchedItems = (from a in CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses
					         join oo in CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsBarCodeR on a.id equals oo.goodsId into u
					         from v in u.DefaultIfEmpty()
					         where (a.barcode != null && a.barcode.Equals(str_code)) || (v != null && v.barCode.Equals(str_code)) || (a.mnemonic.ToUpper().Contains(str_code.ToUpper()) && a.toweigh == 1)
					         select a).Distinct().OrderBy(p => p.mnemonic.Length).Skip(0).Take(limitCount).ToList();
				}
				// Partial package search. Its field choices mirror the goods queries of the same
				// type, except that type 0 also checks o.barCode for null before calling Contains.
				if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.CashierPageGoodsSearchType == 0)
				{
					// Type 0 for packages compares barcodes, package name and mnemonic. No package
					// code is compared, unlike goods code for items.
					matchedPackages = (from o in CurrUserLogin.CurrReadAllOpt.GoodsInfo.Packages
					         join oo in CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsBarCodeR on o.id equals oo.goodsId into u
					         from v in u.DefaultIfEmpty()
					         where (o.barCode != null && o.barCode.Contains(str_code)) || (v != null && v.barCode.Contains(str_code)) || o.packagename.ToUpper().Contains(str_code.ToUpper()) || o.mnemonic.ToUpper().Contains(str_code.ToUpper())
					         select o).Distinct().OrderBy(p => p.mnemonic.Length).Skip(0).Take(limitCount).ToList();
				}
				else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.CashierPageGoodsSearchType == 1)
				{
					// Types 1, 3 and 4 keep the barcodes exact and apply Contains only to the name
					// or mnemonic.
					matchedPackages = (from o in CurrUserLogin.CurrReadAllOpt.GoodsInfo.Packages
					         join oo in CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsBarCodeR on o.id equals oo.goodsId into u
					         from v in u.DefaultIfEmpty()
					         where (o.barCode != null && o.barCode.Equals(str_code)) || (v != null && v.barCode.Equals(str_code)) || o.packagename.ToUpper().Contains(str_code.ToUpper())
					         select o).Distinct().OrderBy(p => p.mnemonic.Length).Skip(0).Take(limitCount).ToList();
				}
				else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.CashierPageGoodsSearchType == 2)
				{
					// Type 2 matches any part of either barcode source.
					matchedPackages = (from o in CurrUserLogin.CurrReadAllOpt.GoodsInfo.Packages
					         join oo in CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsBarCodeR on o.id equals oo.goodsId into u
					         from v in u.DefaultIfEmpty()
					         where (o.barCode != null && o.barCode.Contains(str_code)) || (v != null && v.barCode.Contains(str_code))
					         select o).Distinct().OrderBy(p => p.mnemonic.Length).Skip(0).Take(limitCount).ToList();
				}
				else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.CashierPageGoodsSearchType == 3)
				{
					matchedPackages = (from o in CurrUserLogin.CurrReadAllOpt.GoodsInfo.Packages
					         join oo in CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsBarCodeR on o.id equals oo.goodsId into u
					         from v in u.DefaultIfEmpty()
					         where (o.barCode != null && o.barCode.Equals(str_code)) || (v != null && v.barCode.Equals(str_code)) || o.mnemonic.ToUpper().Contains(str_code.ToUpper())
					         select o).Distinct().OrderBy(p => p.mnemonic.Length).Skip(0).Take(limitCount).ToList();
				}
				else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.CashierPageGoodsSearchType == 4)
				{
					// Type 4 keeps only weighed packages (isWeigh) when the match comes from the
					// mnemonic.
					matchedPackages = (from o in CurrUserLogin.CurrReadAllOpt.GoodsInfo.Packages
					         join oo in CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsBarCodeR on o.id equals oo.goodsId into u
					         from v in u.DefaultIfEmpty()
					         where (o.barCode != null && o.barCode.Equals(str_code)) || (v != null && v.barCode.Equals(str_code)) || (o.mnemonic.ToUpper().Contains(str_code.ToUpper()) && o.isWeigh == true)
					         select o).Distinct().OrderBy(p => p.mnemonic.Length).Skip(0).Take(limitCount).ToList();
				}
			}
			// Items are converted first. Because of this order, when the combined list is over the
			// limit, the final Take drops packages before items.
			if (matchedItems.Count > 0)
			{
				foreach (Item item in matchedItems)
				{
					int menuId = CurrUserLogin.CurrReadAllOpt.MenuId;
					// A MenuId of zero or less disables menu filtering. Otherwise only entries
					// that CheckMenu accepts are kept, and rejected ones never reach
					// CheckPromotion.
					if (menuId <= 0 || this.CheckMenu(item, true))
					{
						GoodTemp goodTemp = new GoodTemp(item);
						// Promotion lookup is passed the GoodTemp's id, whether the current sale
						// has a non-empty VipName, whether the entry is a package, and whether it
						// is weighed (Toweigh == 1) with PriceType 0.
						goodTemp.PromotionInfo = this.CheckPromotion(goodTemp.Id, !string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.VipName), goodTemp.IsPackage, goodTemp.Toweigh == 1 && goodTemp.PriceType == 0, null, false);
						// The unit name is copied from the source item here. Package entries get
						// no UnitName from this method.
						goodTemp.UnitName = item.goodsunitname;
						goodTemps.Add(goodTemp);
					}
				}
			}
			if (matchedPackages.Count > 0)
			{
				foreach (Package package in matchedPackages)
				{
					int menuId2 = CurrUserLogin.CurrReadAllOpt.MenuId;
					// Same menu rule as for items, applied to each package.
					if (menuId2 <= 0 || this.CheckMenu(package, true))
					{
						GoodTemp goodTemp2 = new GoodTemp(package);
						// Same promotion arguments as for items. Here IsPackage comes from a
						// GoodTemp built from a Package.
						goodTemp2.PromotionInfo = this.CheckPromotion(goodTemp2.Id, !string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.VipName), goodTemp2.IsPackage, goodTemp2.Toweigh == 1 && goodTemp2.PriceType == 0, null, false);
						goodTemps.Add(goodTemp2);
					}
				}
			}
			// When forYBZ is set, only weighed entries with a usable weight PLU survive.
			if (forYBZ)
			{
				// This removes entries with Toweigh 0, and entries with Toweigh 1 whose weightPlu
				// is the string "0". An entry with any other Toweigh value is kept. Because the
				// filter runs before the final Take, filtered-out entries do not use up the limit.
				goodTemps.RemoveAll(x => x.Toweigh == 0 || (x.Toweigh == 1 && "0" == x.weightPlu));
			}
			// Final cap on the combined list. For example, with limitCount 45, 45 items and 10
			// packages give 55 entries, and only the 45 items are returned.
			return goodTemps.Take(limitCount).ToList<GoodTemp>();
		}


	}
}
