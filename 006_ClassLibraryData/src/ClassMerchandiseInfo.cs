using System;
using System.Data;

namespace ClassLibraryData
{
    /// <summary>
    /// 商品基本信息、商品分类、库存预警、保质期预警和商品调价单。
    /// </summary>
    public class ClassMerchandiseInfo
    {
        public DataSet MerchandiseListDS = new DataSet();
        public int MerchandiseListRowCount = 0;
        public DataSet MerchandiseListDSByFilter = new DataSet();
        public DataSet CategoryListDS = new DataSet();
        public int CategoryListRowCount = 0;
        public DataSet merchandiseWarehouseAlertDS = new DataSet();
        public bool ApartListLoaded = false;

        // 商品选择窗体的返回值
        public string ChoosedMerchandiseID = "";
        public string ChoosedMerchandiseName = "";
        public string ChoosedMerchandiseCode = "";
        public string ChoosedCategory = "";

        #region 商品列表
        public bool MerchandiseListLoad(string IsEnable, string ConnectionString, ref string ErrorMessage)
        {
            throw new NotImplementedException("issue 3");
        }

        // issue 6 的进货商品需要商品列表：此处为最简实现，由 issue 3 完成
        public bool MerchandiseListLoadIncremental(string ConnectionString, string IsEnable, ref string ErrorMessage)
        {
            // issue 8: 最小实现（issue 3 负责）：每次全部重新装载。是否正在经营即商品信息的是否有效。
            try
            {
                MerchandiseListDS = ClassDataBase.Query(ConnectionString,
                    "select *, 是否有效 as 是否正在经营 from 商品信息 where 是否有效 = @p0 order by 商品编号, 商品名称", IsEnable);
                MerchandiseListRowCount = MerchandiseListDS.Tables[0].Rows.Count;
                return true;
            }
            catch (Exception ex)
            {
                ErrorMessage += ex.Message + "\n";
                return false;
            }
        }

        public bool MerchandiseListAdd(string MerchandiseName, string MerchandiseCode, string CategoryCode, string CategoryCode2, string Unit, string Size, string Color, string Specification, string Model, string Vendor, string Band, string Apart, string MainSub, string PermitAlert, decimal AlertCount, decimal REFCost, decimal RetailPrice, decimal MinPrice, string PermitIntegral, decimal IntegralPrice, decimal IntegralRate, string BarCode, string StorageCode, string AidCode, string ManageSN, string WeightSell, string PLU, string ServiceMerchandise, string Memo, string PictureURL, string SaleState, string DeadlineAlert, ref string ErrorMessage)
        {
            throw new NotImplementedException("issue 3");
        }

        public bool MerchandiseListUpdate(string OldMerchandiseName, string MerchandiseName, string OldMerchandiseCode, string MerchandiseCode, string CategoryCode, string OldCategoryCode, string Unit, string Size, string Color, string Specification, string Model, string Vendor, string Band, string Apart, string PermitAlert, decimal AlertCount, decimal REFCost, decimal RetailPrice, decimal MinPrice, string PermitIntegral, decimal IntegralPrice, decimal IntegralRate, string BarCode, string StorageCode, string AidCode, string ManageSN, string WeightSell, string PLU, string ServiceMerchandise, string Memo, string PictureURL, string SaleState, string DeadlineAlert, ref string ErrorMessage)
        {
            throw new NotImplementedException("issue 3");
        }

        public bool MerchandiseListEnable(string MerchandiseName, string MerchandiseCode, string CategoryCode, ref string ErrorMessage)
        {
            throw new NotImplementedException("issue 3");
        }

        public bool MerchandiseListDelete(string MerchandiseID, ref string ErrorMessage)
        {
            // issue 8: 最小实现（issue 3 负责）：软删除。
            try
            {
                ClassDataBase.Execute(ClassStaticData.LocalConnectionString, "update 商品信息 set 是否有效 = '否' where 商品内码 = @p0", MerchandiseID);
                foreach (DataRow Row in MerchandiseListDS.Tables[0].Select("商品内码 = '" + MerchandiseID.Replace("'", "''") + "'"))
                {
                    MerchandiseListDS.Tables[0].Rows.Remove(Row);
                }
                return true;
            }
            catch (Exception ex)
            {
                ErrorMessage += ex.Message + "\n";
                return false;
            }
        }

        public bool MerchandiseCanBeDeleted(string MerchandiseID, ref string ErrorMessage)
        {
            // issue 8: 最小实现（issue 3 负责）：各店铺/仓库的库存数量余额都为零时才能删除。
            DataSet DS = new DataSet();
            if (!ClassStaticData.MerchandiseStorage.GetMerchandiseStorageBalanceList(MerchandiseID, ref DS, ref ErrorMessage))
            {
                return false;
            }
            foreach (DataRow Row in DS.Tables[0].Rows)
            {
                if (Convert.ToDecimal(Row["数量余额"]) != 0)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 商品编号、商品名称、店内码或条形码与输入相同的第一个商品，没有时为 null（最简实现，由 issue 3 完成）。
        /// </summary>
        public DataRow MerchandiseListDecode(string InputString, bool Reload)
        {
            // issue 8: 最小实现（issue 3 负责）：按商品编号、商品名称、条形码（空格分隔的多个）、店内码或助记码查找（不分大小写）。
            string Text = InputString.Trim().ToUpper();
            if (Text == "" || MerchandiseListDS.Tables.Count == 0)
            {
                return null;
            }
            foreach (DataRow Row in MerchandiseListDS.Tables[0].Rows)
            {
                if (Row["商品编号"].ToString().ToUpper() == Text || Row["商品名称"].ToString().ToUpper() == Text
                    || Row["店内码"].ToString().ToUpper() == Text || Row["助记码"].ToString().ToUpper() == Text
                    || Array.IndexOf(Row["条形码"].ToString().ToUpper().Split(' '), Text) >= 0
                    || GetMerchandiseShowName(Row["商品内码"].ToString()).ToUpper() == Text)
                {
                    return Row;
                }
            }
            return null;
        }

        public void MerchandiseListUpdatePrice(string MerchandiseID, decimal RetailPrice)
        {
            if (MerchandiseListDS.Tables.Count == 0)
                return;
            foreach (DataRow row in MerchandiseListDS.Tables[0].Select("商品内码 = '" + MerchandiseID + "'"))
            {
                row["零售价"] = RetailPrice;
            }
        }

        /// <summary>
        /// 在已装载的商品列表中改写该商品的参考进价（数据库由 ClassStock.UpdateREFCost 更新）。
        /// </summary>
        public void UpdateLocalMerchandiseREFPrice(string MerchandiseID, decimal REFPrice)
        {
            if (MerchandiseListDS.Tables.Count > 0)
                foreach (DataRow row in MerchandiseListDS.Tables[0].Select("商品内码=" + MerchandiseID))
                    row["参考进价"] = REFPrice;
        }

        public void GetMerchandiseListDSByCategory(string IsEnable, string CategoryCode)
        {
            // issue 8: 最小实现（issue 3 负责）：MerchandiseListDS 中该类别（"%" 为全部）的商品。
            MerchandiseListDSByFilter = MerchandiseListDS.Clone();
            foreach (DataRow Row in MerchandiseListDS.Tables[0].Rows)
            {
                if ((CategoryCode == "%" || Row["商品类别"].ToString() == CategoryCode) && Row["是否正在经营"].ToString() == IsEnable)
                {
                    MerchandiseListDSByFilter.Tables[0].ImportRow(Row);
                }
            }
        }

        public void GetMerchandiseListDSByCategory(string IsEnable, string CategoryCode, ref DataSet DS)
        {
            throw new NotImplementedException("issue 3");
        }

        public string GetMerchandiseShowName(string MerchandiseID)
        {
            // issue 8: 最小实现（issue 3 负责）：商品已删除或不存在时为 ""。
            DataRow Row = FindMerchandise(MerchandiseID);
            if (Row == null)
            {
                return "";
            }
            return GetMerchandiseShowName(Row["商品编号"].ToString(), Row["商品名称"].ToString(), Row["规格"].ToString(), Row["型号"].ToString(),
                Row["尺码"].ToString(), Row["颜色"].ToString(), Row["品牌"].ToString(), Row["厂商"].ToString());
        }

        public string GetMerchandiseShowName(string MerchandiseCode, string MerchandiseName, string Specification, string Model, string Size, string Color, string Band, string Vendor)
        {
            // issue 8: 最小实现（issue 3 负责）：编号、名称和非空的各项属性，以空格分隔。
            string ShowName = "";
            foreach (string Part in new string[] { MerchandiseCode, MerchandiseName, Specification, Model, Size, Color, Band, Vendor })
            {
                if (Part.Trim() != "")
                {
                    ShowName += (ShowName == "" ? "" : " ") + Part.Trim();
                }
            }
            return ShowName;
        }

        public string GetMerchandiseShowNameByID(string MerchandiseID, int NameMode)
        {
            // issue 8: 最小实现（issue 3 负责）：不区分显示方式。
            return GetMerchandiseShowName(MerchandiseID);
        }

        /// <summary>
        /// 返回 DS 的副本（最简实现：名称不变；按 NameMode 重建名称由 issue 3 完成）。调用者会改动返回的数据，所以必须是副本。
        /// </summary>
        public DataSet RebuildMerchandiseName(DataSet DS, int NameMode)
        {
            // issue 8: 最小实现（issue 3 负责）：返回副本，其中仍在经营的商品的商品名称换为显示名称。
            DataSet NewDS = DS.Copy();
            foreach (DataRow Row in NewDS.Tables[0].Rows)
            {
                string ShowName = GetMerchandiseShowName(Row["商品内码"].ToString());
                if (ShowName != "")
                {
                    Row["商品名称"] = ShowName;
                }
            }
            return NewDS;
        }

        public string GetMerchandiseCategoryCode(string MerchandiseID)
        {
            // issue 8: 最小实现（issue 3 负责）
            DataRow Row = FindMerchandise(MerchandiseID);
            return Row == null ? "" : Row["商品类别"].ToString();
        }

        public string GetMerchandiseUnit(string MerchandiseID)
        {
            // issue 8: 最小实现（issue 3 负责）
            DataRow Row = FindMerchandise(MerchandiseID);
            return Row == null ? "" : Row["计量单位"].ToString();
        }

        public string GetMerchandiseID(string MerchandiseName, string MerchandiseCode, ref string ErrorMessage)
        {
            throw new NotImplementedException("issue 3");
        }

        public string GetMerchandiseState(string MerchandiseName, string MerchandiseCode, ref string ErrorMessage)
        {
            throw new NotImplementedException("issue 3");
        }

        public string GetNewMerchandiseCode(string ConnectionString, ref string ErrorMessage)
        {
            throw new NotImplementedException("issue 3");
        }

        /// <summary>
        /// 商品的最高售价和最低售价（商品信息表）；没有此商品时都为 0。
        /// </summary>
        public void GetPrice(string MerchandiseID, out decimal HighestPrice, out decimal LowestPrice)
        {
            HighestPrice = 0;
            LowestPrice = 0;
            DataSet ds = ClassDataBase.Query(ClassStaticData.LocalConnectionString, "select 最高售价, 最低售价 from 商品信息 where 商品内码 = @p0", MerchandiseID);
            if (ds.Tables[0].Rows.Count > 0)
            {
                HighestPrice = Convert.ToDecimal(ds.Tables[0].Rows[0]["最高售价"]);
                LowestPrice = Convert.ToDecimal(ds.Tables[0].Rows[0]["最低售价"]);
            }
        }

        /// <summary>
        /// MerchandiseListDS 中的商品行，没有时为 null。（issue 8）
        /// </summary>
        private DataRow FindMerchandise(string MerchandiseID)
        {
            if (MerchandiseListDS.Tables.Count == 0 || MerchandiseID == "")
            {
                return null;
            }
            DataRow[] Rows = MerchandiseListDS.Tables[0].Select("商品内码 = '" + MerchandiseID.Replace("'", "''") + "'");
            return Rows.Length > 0 ? Rows[0] : null;
        }
        #endregion

        #region 商品分类
        public bool CategoryListLoad(ref string ErrorMessage)
        {
            // issue 8: 最小实现（issue 3 负责）：按类别编号排序，上级类别在前。
            try
            {
                CategoryListDS = ClassDataBase.Query(ClassStaticData.LocalConnectionString,
                    "select 类别编号, 商品类别, 说明, 分类全称 from 商品类别 order by 类别编号");
                CategoryListRowCount = CategoryListDS.Tables[0].Rows.Count;
                return true;
            }
            catch (Exception ex)
            {
                ErrorMessage += ex.Message + "\n";
                return false;
            }
        }

        public bool CategoryListLoad(string ConnectionString, ref string ErrorMessage)
        {
            throw new NotImplementedException("issue 3");
        }

        public bool CategoryListDelete(string CategoryCode, ref string ErrorMessage)
        {
            throw new NotImplementedException("issue 3");
        }

        public string GetCategoryFullName(string CategoryCode)
        {
            // issue 8: 最小实现（issue 3 负责）
            DataRow[] Rows = CategoryListDS.Tables.Count == 0 ? new DataRow[0] : CategoryListDS.Tables[0].Select("类别编号 = '" + CategoryCode.Replace("'", "''") + "'");
            return Rows.Length > 0 ? Rows[0]["分类全称"].ToString() : "";
        }
        #endregion

        #region 库存预警、保质期预警
        public bool LoadMerchandiseWarehouseAlertDS(ref string ErrorMessage)
        {
            try
            {
                DataSet ds = ClassDataBase.Query(ClassStaticData.LocalConnectionString, "select 商品内码, 仓库, 预警数量 from 商品仓库预警");
                DataSet alertDS = new DataSet();
                DataTable table = alertDS.Tables.Add("商品仓库预警");
                table.Columns.Add("商品内码", typeof(string));
                table.Columns.Add("仓库简称", typeof(string));
                table.Columns.Add("最低库存数量", typeof(decimal));
                table.Columns.Add("建议库存数量", typeof(decimal));
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    table.Rows.Add(row["商品内码"].ToString(), row["仓库"].ToString(), Convert.ToDecimal(row["预警数量"]), 0m);
                }
                merchandiseWarehouseAlertDS = alertDS;
                return true;
            }
            catch (Exception ex)
            {
                ErrorMessage += ex.Message + "\n";
                return false;
            }
        }

        public bool LoadMerchandiseWarehouseAlertInfo(ref DataSet DS, ref string ErrorMessage)
        {
            try
            {
                DataSet ds = ClassDataBase.Query(ClassStaticData.LocalConnectionString,
                    "select * from (" + WarehouseAlertSql + ") union all select * from (" + AllWarehouseAlertSql + ")");
                DataSet alertDS = new DataSet();
                DataTable table = alertDS.Tables.Add("库存警报");
                table.Columns.Add("仓库", typeof(string));
                table.Columns.Add("商品内码", typeof(string));
                table.Columns.Add("商品名称", typeof(string));
                // 选择 为 0/1：生成订货单时按 选择=true 筛选，列头点击按 int 切换
                table.Columns.Add("选择", typeof(int));
                table.Columns.Add("供货商", typeof(string));
                table.Columns.Add("库存下限", typeof(decimal));
                table.Columns.Add("库存数量", typeof(decimal));
                table.Columns.Add("待补数量", typeof(decimal));
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    decimal lowLimit = Convert.ToDecimal(row["库存下限"]);
                    decimal amount = Convert.ToDecimal(row["库存数量"]);
                    table.Rows.Add(row["仓库"].ToString(), row["商品内码"].ToString(), row["商品名称"].ToString(), 0, row["供货商"].ToString(), lowLimit, amount, lowLimit - amount);
                }
                DS = alertDS;
                return true;
            }
            catch (Exception ex)
            {
                ErrorMessage += ex.Message + "\n";
                return false;
            }
        }

        public bool SaveMerchandiseWarehouseAlertSet(DataSet DS, ref string ErrorMessage)
        {
            try
            {
                using (Mono.Data.Sqlite.SqliteConnection conn = ClassDataBase.Open(ClassStaticData.LocalConnectionString))
                using (Mono.Data.Sqlite.SqliteTransaction transaction = conn.BeginTransaction())
                {
                    DataTable table = DS.Tables[0];
                    foreach (DataRow row in table.Rows)
                    {
                        // 第 2 列到倒数第 2 列是各仓库的最低库存数量，最后一列是“是否修改”
                        for (int k = 2; k < table.Columns.Count - 1; k++)
                        {
                            using (Mono.Data.Sqlite.SqliteCommand cmd = new Mono.Data.Sqlite.SqliteCommand(
                                "insert or replace into 商品仓库预警 (商品内码, 仓库, 预警数量) values (@p0, @p1, @p2)", conn, transaction))
                            {
                                cmd.Parameters.AddWithValue("@p0", row["商品内码"].ToString());
                                cmd.Parameters.AddWithValue("@p1", table.Columns[k].ColumnName);
                                cmd.Parameters.AddWithValue("@p2", Convert.ToDecimal(row[k]));
                                cmd.ExecuteNonQuery();
                            }
                        }
                    }
                    transaction.Commit();
                }
                return true;
            }
            catch (Exception ex)
            {
                ErrorMessage += ex.Message + "\n";
                return false;
            }
        }

        // 库存预警的规则：商品在某仓库的库存数量（库存明细账 Σ数量）低于该仓库的最低库存数量（商品仓库预警.预警数量）。
        // 列：仓库, 商品内码, 商品名称, 供货商（最近一次进货的供货商）, 库存下限, 库存数量
        private const string WarehouseAlertSql =
            "select a.仓库 as 仓库, a.商品内码 as 商品内码, m.商品名称 as 商品名称, " + LastVendorSql + " as 供货商, a.预警数量 as 库存下限, " +
            "ifnull((select sum(s.数量) from 库存明细账 s where s.商品内码 = a.商品内码 and s.仓库 = a.仓库), 0) as 库存数量 " +
            "from 商品仓库预警 a join 商品信息 m on m.商品内码 = a.商品内码 " +
            "where m.是否有效 = '是' and a.预警数量 > ifnull((select sum(s.数量) from 库存明细账 s where s.商品内码 = a.商品内码 and s.仓库 = a.仓库), 0)";

        // “全部仓库”：商品各仓库最低库存数量之和与全部库存数量相比
        private const string AllWarehouseAlertSql =
            "select '全部仓库' as 仓库, a.商品内码 as 商品内码, m.商品名称 as 商品名称, " + LastVendorSql + " as 供货商, sum(a.预警数量) as 库存下限, " +
            "ifnull((select sum(s.数量) from 库存明细账 s where s.商品内码 = a.商品内码), 0) as 库存数量 " +
            "from 商品仓库预警 a join 商品信息 m on m.商品内码 = a.商品内码 where m.是否有效 = '是' group by a.商品内码 " +
            "having sum(a.预警数量) > ifnull((select sum(s.数量) from 库存明细账 s where s.商品内码 = a.商品内码), 0)";

        private const string LastVendorSql =
            "ifnull((select h.供货商 from 进货单明细 d join 进货单 h on h.进货单编号 = d.进货单编号 " +
            "where d.商品内码 = a.商品内码 and h.业务类型 = '进货' order by h.进货日期 desc, h.进货单编号 desc limit 1), '')";

        /// <summary>
        /// 是否有商品在某个仓库的库存数量低于其最低库存数量（库存预警设置）。
        /// 主窗体在后台线程调用：出错时返回 false 并给出错误信息，不抛出异常。
        /// </summary>
        public bool CheckIsHaveMerchandiseAlert(ref bool Alert, ref string ErrorMessage)
        {
            try
            {
                object count = ClassDataBase.Scalar(ClassStaticData.LocalConnectionString, "select count(*) from (" + WarehouseAlertSql + ")");
                Alert = Convert.ToInt32(count) > 0;
                return true;
            }
            catch (Exception ex)
            {
                ErrorMessage += ex.Message;
                return false;
            }
        }

        /// <summary>
        /// 是否有启用过期预警（是否预警过期 = 是）且有库存的商品，其进货的到期日期已到（不晚于今天）。
        /// 主窗体在后台线程调用：出错时返回 false 并给出错误信息，不抛出异常。
        /// </summary>
        public bool CheckIsHaveMerchandiseDeadlineAlert(ref bool Alert, ref string ErrorMessage)
        {
            try
            {
                object count = ClassDataBase.Scalar(ClassStaticData.LocalConnectionString,
                    "select count(*) from 商品信息 m where m.是否有效 = '是' and m.是否预警过期 = '是' " +
                    "and ifnull((select sum(s.数量) from 库存明细账 s where s.商品内码 = m.商品内码), 0) > 0 " +
                    "and exists (select 1 from 进货单明细 d where d.商品内码 = m.商品内码 and d.到期日期 is not null and d.到期日期 <> '' and d.到期日期 <= @p0)",
                    DateTime.Today.ToString("yyyy-MM-dd") + " 23:59:59");
                Alert = Convert.ToInt32(count) > 0;
                return true;
            }
            catch (Exception ex)
            {
                ErrorMessage += ex.Message;
                return false;
            }
        }
        #endregion

        #region 商品调价单
        public bool CheckModifyIDDup(string BillID, ref bool IsExist, ref string ErrorMessage)
        {
            try
            {
                IsExist = Convert.ToInt32(ClassDataBase.Scalar(ClassStaticData.LocalConnectionString,
                    "select count(*) from 商品调价单 where 调价单编号 = @p0 collate nocase", BillID.Trim())) > 0;
                return true;
            }
            catch (Exception ex)
            {
                ErrorMessage += ex.Message + "\n";
                return false;
            }
        }

        public bool GetNewModifyPriceBillID(ref string NewBillID, ref string ErrorMessage)
        {
            // TJ + 日期 + 4 位当日序号，共 14 个字符
            try
            {
                string prefix = "TJ" + DateTime.Now.ToString("yyyyMMdd");
                object max = ClassDataBase.Scalar(ClassStaticData.LocalConnectionString,
                    "select max(调价单编号) from 商品调价单 where 调价单编号 like @p0 and length(调价单编号) = 14", prefix + "%");
                int number = 1;
                if (max != null && max != DBNull.Value)
                    number = int.Parse(max.ToString().Substring(10)) + 1;
                NewBillID = prefix + number.ToString("0000");
                return true;
            }
            catch (Exception ex)
            {
                ErrorMessage += ex.Message + "\n";
                return false;
            }
        }

        public bool InsertModifyPriceBill(string BillID, DateTime ModifyDate, string MerchandiseID, decimal OldPrice, decimal NewPrice, string Memo, string Staff, string OperatorName, ref string ErrorMessage)
        {
            // 保存调价单的同时把商品的零售价改为新价格
            try
            {
                ClassDataBase.Execute(ClassStaticData.LocalConnectionString,
                    "begin; insert into 商品调价单 (调价单编号, 调价日期, 商品内码, 原价格, 新价格, 备注, 经手人, 操作员) values (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7); " +
                    "update 商品信息 set 零售价 = @p4 where 商品内码 = @p2; commit;",
                    BillID, ModifyDate, MerchandiseID, OldPrice, NewPrice, Memo, Staff, OperatorName);
                return true;
            }
            catch (Exception ex)
            {
                ErrorMessage += ex.Message + "\n";
                return false;
            }
        }

        public bool UpdateModifyPriceBill(string BillID, DateTime ModifyDate, string MerchandiseID, decimal OldPrice, decimal NewPrice, string Memo, string Staff, string OperatorName, ref string ErrorMessage)
        {
            try
            {
                ClassDataBase.Execute(ClassStaticData.LocalConnectionString,
                    "begin; update 商品调价单 set 调价日期 = @p1, 商品内码 = @p2, 原价格 = @p3, 新价格 = @p4, 备注 = @p5, 经手人 = @p6, 操作员 = @p7 where 调价单编号 = @p0; " +
                    "update 商品信息 set 零售价 = @p4 where 商品内码 = @p2; commit;",
                    BillID, ModifyDate, MerchandiseID, OldPrice, NewPrice, Memo, Staff, OperatorName);
                return true;
            }
            catch (Exception ex)
            {
                ErrorMessage += ex.Message + "\n";
                return false;
            }
        }

        /// <summary>
        /// 商品调价单列表（Form商品调价）：调价单编号, 调价日期, 商品内码, 商品名称, 原价格, 新价格, 备注, 经手人, 操作员。
        /// </summary>
        public bool LoadModifyPriceBillList(ref DataSet DS, ref string ErrorMessage)
        {
            try
            {
                DS = ClassDataBase.Query(ClassStaticData.LocalConnectionString,
                    "select b.调价单编号, b.调价日期, b.商品内码, ifnull(m.商品名称, '') as 商品名称, b.原价格, b.新价格, b.备注, b.经手人, b.操作员 " +
                    "from 商品调价单 b left join 商品信息 m on m.商品内码 = b.商品内码 order by b.调价日期, b.调价单编号");
                return true;
            }
            catch (Exception ex)
            {
                ErrorMessage += ex.Message + "\n";
                return false;
            }
        }
        #endregion
    }
}
