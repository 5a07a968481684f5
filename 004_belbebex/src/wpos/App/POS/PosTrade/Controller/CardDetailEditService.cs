/*
 * Supplies the data behind item editing at the till, reading everything from the product and stock
 * lists cached on CurrUserLogin.CurrReadAllOpt. It finds today's clearance record for an item,
 * decides whether an item or package may be repriced, and turns an item's spec groups into the
 * list of topping tabs for a picker. Each method is a separate read-only lookup, so they can be
 * called in any order.
 */
using Newtonsoft.Json;
using belbebex.pos.constant;
using belbebex.pos.goods.models;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.utils;
using belbebex.wpos.App.Components.PosCashier.Models;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Info;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace belbebex.wpos.App.POS.PosTrade.Controller
{
    /// <summary>
    /// 处理数字键盘的逻辑
    /// </summary>
    public class CardDetailEditService
    {
        /// <summary>
        /// 根据商品Id，获取对应的清货记录
        /// </summary>
        /// <param name="goodsId"></param>
        /// <returns></returns>
        public PosStackSell GetSellClearModelByGoodsId(int goodsId)
        {
            var goods = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.FirstOrDefault(v => v.id == goodsId);
            if (goods != null)
            {
                int parentid = goods.parentid;
            }
            //清货记录查询
            var clearStackSell = CurrUserLogin.CurrReadAllOpt.PosStackList
                    .LastOrDefault(p => p.goodsid == goodsId && p.created == DateTime.Now.ToString("yyyyMMdd"));

            // Only the last PosStackList entry whose goodsid matches and whose created string
            // equals today's date as yyyyMMdd is returned, so records from other days are ignored;
            // the result is null when none matches.
            return clearStackSell;
        }

        /// <summary>
        /// 判断是否允许改价
        /// </summary>
        /// <param name="goodsId"></param>
        /// <returns></returns>
        public bool GetIsAllowChangePrice(int goodsId)
        {
            // Packages are searched only when no goods item has this id, so a goods item's flag
            // wins over a package with the same id.
            var goods = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.FirstOrDefault(v => v.id == goodsId);
            if (goods != null)
            {
                if (goods.isAllowChangePrice != null)
                {
                    // The flag is compared in upper case against the name of StringBool.TRUE, so
                    // any letter case of that word counts as allowed.
                    if (goods.isAllowChangePrice.ToUpper() == StringBool.TRUE.ToString().ToUpper())
                    {
                        return true;
                    }
                }
            }
            else
            {
                var Package = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Packages.FirstOrDefault(v => v.id == goodsId);
                if (Package != null && Package.isAllowChangePrice != null)
                {
                    if (Package.isAllowChangePrice.ToUpper() == StringBool.TRUE.ToString().ToUpper())
                    {
                        return true;
                    }
                }
            }
            // A missing item, a null flag or any other string all give false.
            return false;
        }

        /// <summary>
        /// 不定价商品-视图数据初始化
        /// </summary>
        /// <param name="goodsId"></param>
        internal ToppingsViewModel GetToppingsViewModel(int goodsId)
        {
            ToppingsViewModel viewModel = new ToppingsViewModel();
            viewModel.DataSource = new List<ToppingModel>();
            var goodsSpecs = CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsSpecs.CloneList();
            var specGroup = CurrUserLogin.CurrReadAllOpt.GoodsInfo.SpecGroup.CloneList();
            List<GoodsSpecGroupR> goodsSpecGroupRs = CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsSpecGroupR
                .Where(x => x.goodsId == goodsId).ToList();
            // With spec group links for this item, specs are kept only when their group is linked,
            // and groups are kept only when at least one kept spec belongs to them.
            if (goodsSpecGroupRs.Count > 0)
            {
                var toppingIds = goodsSpecGroupRs.Select(x => x.groupId).ToArray();
                // Specs with a null group id are skipped before groupId.Value is read.
                goodsSpecs = goodsSpecs.Where(x => x.groupId.HasValue && toppingIds.Contains(x.groupId.Value)).ToList();
                var groupIds = goodsSpecs.Select(x => x.groupId.Value).Distinct().ToArray();
                specGroup = CurrUserLogin.CurrReadAllOpt.GoodsInfo.SpecGroup.Where(x => groupIds.Contains(x.id)).ToList();
            }
            else
            {
                // Without links, the groups are those matched by at least one spec through the
                // join, made distinct.
                specGroup = goodsSpecs.Join(specGroup, a => a.groupId, b => b.id, (a, b) => new { a, b }).Select(x => x.b).Distinct().ToList();
            }
            // With no groups, DataSource stays empty and not even the all-flavours tab is added.
            if (specGroup.Count > 0)
            {
                //全部口味
                if (specGroup.Count >= 0)
                {
                    // The first tab is a made-up group named 全部口味 with id 0, and no topping list
                    // is set on it.
                    ToppingModel allToppingModel = new ToppingModel();
                    SpecGroup model = new SpecGroup()
                    {
                        name = "全部口味",
                        id = 0,
                        code = "0"
                    };
                    allToppingModel.GroupInfo = model;
                    viewModel.DataSource.Add(allToppingModel);
                }
                //绑定底部
                foreach (var group in specGroup.Where(x => x.id != 0).OrderBy(x => x.id))
                {
                    // Real groups follow in ascending id with their specs in ascending id; id 0 is
                    // skipped so it cannot repeat the made-up tab. Linked groups 3 and 1 give tabs
                    // 全部口味, 1, 3.
                    ToppingModel toppingModel = new ToppingModel()
                    {
                        GroupInfo = group
                    };
                    toppingModel.ToppingList
                            = goodsSpecs.Where(x => x.groupId == group.id).OrderBy(x => x.id).ToList();
                    viewModel.DataSource.Add(toppingModel);
                }
            }
            return viewModel;
        }

        /// <summary>
        /// 获取商品的规格商品列表
        /// </summary>
        /// <param name="goodsId"></param>
        /// <returns></returns>
        internal List<GoodTemp> GetSpecList(int goodsId)
        {
            return CurrUserLogin.CurrReadAllOpt.GetSpecGoodses(goodsId);
        }
    }
}
