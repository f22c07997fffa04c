/*
 * Holds the product module's data: the 商品信息 product list cached in MerchandiseListDS, categories
 * in CategoryListDS, stock and expiry alerts, and price change bills. Product deletion is a soft
 * delete through 是否有效, and product writes end by reloading the cached list of valid products, so
 * the cache matches the database after each successful write. Lookups either search the cache,
 * loading it on first use, or query the database directly. Alert checks compare settings in 商品仓库预警
 * with stock summed from the ledger 库存明细账. Saving a price bill also changes the product's retail
 * price.
 */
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
        /// <summary>
        /// Kept equal to the row count of MerchandiseListDS.Tables[0] by MerchandiseListLoad.
        /// </summary>
        public int MerchandiseListRowCount = 0;
        /// <summary>
        /// Filled by the two-argument GetMerchandiseListDSByCategory.
        /// </summary>
        public DataSet MerchandiseListDSByFilter = new DataSet();
        public DataSet CategoryListDS = new DataSet();
        public int CategoryListRowCount = 0;
        /// <summary>
        /// Filled by LoadMerchandiseWarehouseAlertDS.
        /// </summary>
        public DataSet merchandiseWarehouseAlertDS = new DataSet();
        public bool ApartListLoaded = false;

        // 商品选择窗体的返回值
        public string ChoosedMerchandiseID = "";
        public string ChoosedMerchandiseName = "";
        public string ChoosedMerchandiseCode = "";
        public string ChoosedCategory = "";

        // 商品列表：有效（未删除）的商品；是否正在经营是是否有效的别名，盘点等窗体按这个名字筛选
        private const string MerchandiseSelect = "select *, 是否有效 as 是否正在经营 from 商品信息 ";

        #region 商品列表
        public bool MerchandiseListLoad(string IsEnable, string ConnectionString, ref string ErrorMessage)
        {
            try
            {
                // IsEnable goes through like, so "是" gives valid products only and "%" gives all
                // of them. Every column of 商品信息 is selected, which ShowName and
                // MerchandiseListDecode rely on.
                MerchandiseListDS = ClassDataBase.Query(ConnectionString, MerchandiseSelect + "where 是否有效 like @p0 order by 商品内码", IsEnable);
                MerchandiseListRowCount = MerchandiseListDS.Tables[0].Rows.Count;
                return true;
            }
            catch (Exception ex)
            {
                ErrorMessage += ex.Message;
                return false;
            }
        }

        /// <summary>
        /// 数据都在本地商户库中，“增量”装载即重新装载。
        /// </summary>
        public bool MerchandiseListLoadIncremental(string ConnectionString, string IsEnable, ref string ErrorMessage)
        {
            return MerchandiseListLoad(IsEnable, ConnectionString, ref ErrorMessage);
        }

        public bool MerchandiseListAdd(string MerchandiseName, string MerchandiseCode, string CategoryCode, string CategoryCode2, string Unit, string Size, string Color, string Specification, string Model, string Vendor, string Band, string Apart, string MainSub, string PermitAlert, decimal AlertCount, decimal REFCost, decimal RetailPrice, decimal MinPrice, string PermitIntegral, decimal IntegralPrice, decimal IntegralRate, string BarCode, string StorageCode, string AidCode, string ManageSN, string WeightSell, string PLU, string ServiceMerchandise, string Memo, string PictureURL, string SaleState, string DeadlineAlert, ref string ErrorMessage)
        {
            try
            {
                // The 31 values bind in order to @p0–@p30 and match the column list position by
                // position; 商品内码 is not among them. After the insert, the list of valid products
                // is reloaded.
                ClassDataBase.Execute(ClassStaticData.LocalConnectionString,
                    "insert into 商品信息 (商品名称, 商品编号, 商品类别, 计量单位, 尺码, 颜色, 规格, 型号, 厂商, 品牌, 是否拆零, 主子类别, 是否预警库存数量, 预警数量, 参考进价, 零售价, 最低售价, 是否积分, 积分单价, 积分比率, 条形码, 店内码, 助记码, 是否管理序列号, 是否称重, PLU, 服务类商品, 说明, 图片位置, 销售状态, 是否预警过期) " +
                    "values (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12, @p13, @p14, @p15, @p16, @p17, @p18, @p19, @p20, @p21, @p22, @p23, @p24, @p25, @p26, @p27, @p28, @p29, @p30)",
                    MerchandiseName, MerchandiseCode, CategoryCode, Unit, Size, Color, Specification, Model, Vendor, Band, Apart, MainSub, PermitAlert, AlertCount, REFCost, RetailPrice, MinPrice, PermitIntegral, IntegralPrice, IntegralRate, BarCode, StorageCode, AidCode, ManageSN, WeightSell, PLU, ServiceMerchandise, Memo, PictureURL, SaleState, DeadlineAlert);
            }
            catch (Exception ex)
            {
                ErrorMessage += ex.Message;
                return false;
            }
            return MerchandiseListLoad("是", ClassStaticData.LocalConnectionString, ref ErrorMessage);
        }

        /// <summary>
        /// 按原名称和原编号找到有效的商品并改写；CategoryCode 为空时保留原类别（OldCategoryCode）。
        /// </summary>
        public bool MerchandiseListUpdate(string OldMerchandiseName, string MerchandiseName, string OldMerchandiseCode, string MerchandiseCode, string CategoryCode, string OldCategoryCode, string Unit, string Size, string Color, string Specification, string Model, string Vendor, string Band, string Apart, string PermitAlert, decimal AlertCount, decimal REFCost, decimal RetailPrice, decimal MinPrice, string PermitIntegral, decimal IntegralPrice, decimal IntegralRate, string BarCode, string StorageCode, string AidCode, string ManageSN, string WeightSell, string PLU, string ServiceMerchandise, string Memo, string PictureURL, string SaleState, string DeadlineAlert, ref string ErrorMessage)
        {
            try
            {
                // Matching by old name and old code among valid rows lets both be renamed in one
                // statement. The last two parameters, @p30 and @p31, carry the old values.
                int count = ClassDataBase.Execute(ClassStaticData.LocalConnectionString,
                    "update 商品信息 set 商品名称 = @p0, 商品编号 = @p1, 商品类别 = @p2, 计量单位 = @p3, 尺码 = @p4, 颜色 = @p5, 规格 = @p6, 型号 = @p7, 厂商 = @p8, 品牌 = @p9, 是否拆零 = @p10, " +
                    "是否预警库存数量 = @p11, 预警数量 = @p12, 参考进价 = @p13, 零售价 = @p14, 最低售价 = @p15, 是否积分 = @p16, 积分单价 = @p17, 积分比率 = @p18, 条形码 = @p19, 店内码 = @p20, 助记码 = @p21, " +
                    "是否管理序列号 = @p22, 是否称重 = @p23, PLU = @p24, 服务类商品 = @p25, 说明 = @p26, 图片位置 = @p27, 销售状态 = @p28, 是否预警过期 = @p29 " +
                    "where 商品名称 = @p30 and 商品编号 = @p31 and 是否有效 = '是'",
                    MerchandiseName, MerchandiseCode, CategoryCode == "" ? OldCategoryCode : CategoryCode, Unit, Size, Color, Specification, Model, Vendor, Band, Apart,
                    PermitAlert, AlertCount, REFCost, RetailPrice, MinPrice, PermitIntegral, IntegralPrice, IntegralRate, BarCode, StorageCode, AidCode,
                    ManageSN, WeightSell, PLU, ServiceMerchandise, Memo, PictureURL, SaleState, DeadlineAlert, OldMerchandiseName, OldMerchandiseCode);
                // Zero changed rows means no valid product had that old name and code, and this is
                // reported as a failure.
                if (count == 0)
                {
                    ErrorMessage += "没有找到商品“" + OldMerchandiseName + "”（" + OldMerchandiseCode + "）。\n";
                    return false;
                }
            }
            catch (Exception ex)
            {
                ErrorMessage += ex.Message;
                return false;
            }
            return MerchandiseListLoad("是", ClassStaticData.LocalConnectionString, ref ErrorMessage);
        }

        public bool MerchandiseListEnable(string MerchandiseName, string MerchandiseCode, string CategoryCode, ref string ErrorMessage)
        {
            try
            {
                // Only a deleted row (是否有效 = 否) is revived, and it gets the given category. When
                // none matches, nothing changes and the reload still runs.
                ClassDataBase.Execute(ClassStaticData.LocalConnectionString,
                    "update 商品信息 set 是否有效 = '是', 商品类别 = @p2 where 商品名称 = @p0 and 商品编号 = @p1 and 是否有效 = '否'",
                    MerchandiseName, MerchandiseCode, CategoryCode);
            }
            catch (Exception ex)
            {
                ErrorMessage += ex.Message;
                return false;
            }
            return MerchandiseListLoad("是", ClassStaticData.LocalConnectionString, ref ErrorMessage);
        }

        /// <summary>
        /// 删除商品：只做停用标记（是否有效 = 否），以后可以恢复。
        /// </summary>
        public bool MerchandiseListDelete(string MerchandiseID, ref string ErrorMessage)
        {
            try
            {
                // The row stays in 商品信息, so GetMerchandiseShowNameByID and ledger queries still
                // find it.
                ClassDataBase.Execute(ClassStaticData.LocalConnectionString, "update 商品信息 set 是否有效 = '否' where 商品内码 = @p0", MerchandiseID);
            }
            catch (Exception ex)
            {
                ErrorMessage += ex.Message;
                return false;
            }
            return MerchandiseListLoad("是", ClassStaticData.LocalConnectionString, ref ErrorMessage);
        }

        /// <summary>
        /// 库存余额（库存明细账的数量合计）为零的商品才能删除。
        /// </summary>
        public bool MerchandiseCanBeDeleted(string MerchandiseID, ref string ErrorMessage)
        {
            try
            {
                // The sum covers all warehouses, so +3 in one warehouse and -3 in another counts
                // as zero. A product with no ledger rows also gives 0. On error, false is returned
                // with a message.
                object balance = ClassDataBase.Scalar(ClassStaticData.LocalConnectionString,
                    "select ifnull(sum(数量), 0) from 库存明细账 where 商品内码 = @p0", MerchandiseID);
                return Convert.ToDecimal(balance) == 0;
            }
            catch (Exception ex)
            {
                ErrorMessage += ex.Message;
                return false;
            }
        }

        /// <summary>
        /// 按输入的商品编号、条形码、店内码、助记码、商品名称或显示名称（不分大小写）找到有效的商品，没有时为 null。
        /// </summary>
        public DataRow MerchandiseListDecode(string InputString, bool Reload)
        {
            string error = "";
            // The cache is filled on first use or when Reload asks for it. A failed load returns
            // null and the error text is dropped.
            if (Reload || MerchandiseListDS.Tables.Count == 0)
            {
                if (!MerchandiseListLoad("是", ClassStaticData.LocalConnectionString, ref error))
                    return null;
            }
            // Input and stored values are trimmed and upper-cased, so matching ignores case and
            // outer spaces.
            string text = InputString.Trim().ToUpper();
            if (text == "")
                return null;
            // Columns are tried in this order, and each is checked against all rows before the
            // next. A product whose code equals the input therefore wins over another product
            // whose name does.
            foreach (string column in new string[] { "商品编号", "条形码", "店内码", "助记码", "商品名称" })
            {
                foreach (DataRow row in MerchandiseListDS.Tables[0].Rows)
                {
                    string value = row[column].ToString().Trim().ToUpper();
                    // 条形码 may hold several codes separated by single spaces, and the input matches
                    // if it equals any of them: "6901 6902" matches "6902". The other columns need
                    // the whole value to match.
                    if (column == "条形码" ? Array.IndexOf(value.Split(' '), text) >= 0 : value == text)
                        return row;
                }
            }
            foreach (DataRow row in MerchandiseListDS.Tables[0].Rows)
            {
                // Last, the full display name (NameMode 0) is compared, so text typed as "A01 TEA
                // 500G" also finds the product.
                if (ShowName(row, 0).ToUpper() == text)
                    return row;
            }
            return null;
        }

        public void MerchandiseListUpdatePrice(string MerchandiseID, decimal RetailPrice)
        {
            if (MerchandiseListDS.Tables.Count == 0)
                return;
            // Only cached rows change; nothing is written to the database here.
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

        /// <summary>
        /// 某类别（类别编号；"%" 为全部）的商品放入 MerchandiseListDSByFilter。
        /// </summary>
        public void GetMerchandiseListDSByCategory(string IsEnable, string CategoryCode)
        {
            GetMerchandiseListDSByCategory(IsEnable, CategoryCode, ref MerchandiseListDSByFilter);
        }

        /// <summary>
        /// 某类别的商品；类别可以是类别编号（"%" 为全部），也可以是类别名称（商品编码表按名称查）。
        /// </summary>
        public void GetMerchandiseListDSByCategory(string IsEnable, string CategoryCode, ref DataSet DS)
        {
            // The like test matches category codes, with "%" matching every one. The sub-select
            // also accepts a category name by turning it into its codes. Rows are ordered by code,
            // then name.
            DS = ClassDataBase.Query(ClassStaticData.LocalConnectionString, MerchandiseSelect +
                "where 是否有效 like @p0 and (商品类别 like @p1 or 商品类别 in (select 类别编号 from 商品类别 where 商品类别 = @p1)) order by 商品编号, 商品名称",
                IsEnable, CategoryCode);
        }

        /// <summary>
        /// 有效商品的显示名称；商品已删除或不存在时为空串。
        /// </summary>
        public string GetMerchandiseShowName(string MerchandiseID)
        {
            // A deleted or missing product gives an empty string. NameMode comes from the system
            // parameter MerchandiseNameMode.
            DataSet ds = ClassDataBase.Query(ClassStaticData.LocalConnectionString, "select * from 商品信息 where 商品内码 = @p0 and 是否有效 = '是'", MerchandiseID);
            return ds.Tables[0].Rows.Count == 0 ? "" : ShowName(ds.Tables[0].Rows[0], ClassStaticData.SystemParameter.MerchandiseNameMode);
        }

        /// <summary>
        /// 显示名称：商品编号、商品名称和各项属性中不空的部分，以空格分开。
        /// </summary>
        public string GetMerchandiseShowName(string MerchandiseCode, string MerchandiseName, string Specification, string Model, string Size, string Color, string Band, string Vendor)
        {
            return ShowName(MerchandiseCode, MerchandiseName, Specification, Model, Size, Color, Band, Vendor, ClassStaticData.SystemParameter.MerchandiseNameMode);
        }

        /// <summary>
        /// 按名称显示方式得到商品（含已删除的）的名称：1 = 只显示商品名称，其他 = 显示名称。不存在时为空串。
        /// </summary>
        public string GetMerchandiseShowNameByID(string MerchandiseID, int NameMode)
        {
            // There is no 是否有效 filter here, so deleted products still get a name.
            DataSet ds = ClassDataBase.Query(ClassStaticData.LocalConnectionString, "select * from 商品信息 where 商品内码 = @p0", MerchandiseID);
            return ds.Tables[0].Rows.Count == 0 ? "" : ShowName(ds.Tables[0].Rows[0], NameMode);
        }

        /// <summary>
        /// 返回数据集的副本，其中每行的商品名称按商品内码和名称显示方式重写；不改动传入的数据集。
        /// </summary>
        public DataSet RebuildMerchandiseName(DataSet DS, int NameMode)
        {
            // Works on a copy. Without both a 商品内码 and a 商品名称 column, the copy is returned
            // unchanged.
            DataSet copy = DS.Copy();
            if (copy.Tables.Count == 0 || !copy.Tables[0].Columns.Contains("商品内码") || !copy.Tables[0].Columns.Contains("商品名称"))
                return copy;
            System.Collections.Generic.Dictionary<string, string> names = new System.Collections.Generic.Dictionary<string, string>();
            // Names for all products, deleted ones included, are built once into a dictionary
            // keyed by 商品内码, instead of querying once per row.
            foreach (DataRow row in ClassDataBase.Query(ClassStaticData.LocalConnectionString, "select * from 商品信息").Tables[0].Rows)
                names[row["商品内码"].ToString()] = ShowName(row, NameMode);
            foreach (DataRow row in copy.Tables[0].Rows)
            {
                string name;
                // Deleted rows are skipped because their values cannot be read. Rows whose 商品内码 is
                // unknown keep their original name.
                if (row.RowState != DataRowState.Deleted && names.TryGetValue(row["商品内码"].ToString(), out name))
                    row["商品名称"] = name;
            }
            return copy;
        }

        private string ShowName(DataRow row, int NameMode)
        {
            return ShowName(row["商品编号"].ToString(), row["商品名称"].ToString(), row["规格"].ToString(), row["型号"].ToString(), row["尺码"].ToString(),
                row["颜色"].ToString(), row["品牌"].ToString(), row["厂商"].ToString(), NameMode);
        }

        private string ShowName(string MerchandiseCode, string MerchandiseName, string Specification, string Model, string Size, string Color, string Band, string Vendor, int NameMode)
        {
            // Mode 1 returns the trimmed name only. Any other mode joins the nonempty trimmed
            // parts with single spaces, in the order code, name, specification, model, size,
            // color, brand, vendor: "A01", "Tea", "", "500g" with the rest empty gives "A01 Tea
            // 500g".
            if (NameMode == 1)
                return MerchandiseName.Trim();
            string showName = "";
            foreach (string part in new string[] { MerchandiseCode, MerchandiseName, Specification, Model, Size, Color, Band, Vendor })
            {
                if (part.Trim() != "")
                    showName += (showName == "" ? "" : " ") + part.Trim();
            }
            return showName;
        }

        public string GetMerchandiseCategoryCode(string MerchandiseID)
        {
            object code = ClassDataBase.Scalar(ClassStaticData.LocalConnectionString, "select 商品类别 from 商品信息 where 商品内码 = @p0", MerchandiseID);
            // ExecuteScalar gives null when the product does not exist. A NULL column arrives as
            // DBNull, whose ToString is also empty.
            return code == null ? "" : code.ToString();
        }

        public string GetMerchandiseUnit(string MerchandiseID)
        {
            object unit = ClassDataBase.Scalar(ClassStaticData.LocalConnectionString, "select 计量单位 from 商品信息 where 商品内码 = @p0", MerchandiseID);
            return unit == null ? "" : unit.ToString();
        }

        public string GetMerchandiseID(string MerchandiseName, string MerchandiseCode, ref string ErrorMessage)
        {
            try
            {
                // If several valid products share the name and code, the one with the highest 商品内码
                // is returned; no match gives an empty string.
                object id = ClassDataBase.Scalar(ClassStaticData.LocalConnectionString,
                    "select 商品内码 from 商品信息 where 商品名称 = @p0 and 商品编号 = @p1 and 是否有效 = '是' order by 商品内码 desc", MerchandiseName, MerchandiseCode);
                return id == null ? "" : id.ToString();
            }
            catch (Exception ex)
            {
                ErrorMessage += ex.Message;
                return "";
            }
        }

        /// <summary>
        /// 商品名称和商品编号（不分大小写）同时相同的商品：有效的为“是”，只有已删除的为“否”，没有为空串。
        /// </summary>
        public string GetMerchandiseState(string MerchandiseName, string MerchandiseCode, ref string ErrorMessage)
        {
            try
            {
                object state = ClassDataBase.Scalar(ClassStaticData.LocalConnectionString,
                    "select max(是否有效) from 商品信息 where upper(商品名称) = upper(@p0) and upper(商品编号) = upper(@p1)", MerchandiseName, MerchandiseCode);
                return state == null || state == DBNull.Value ? "" : state.ToString();
            }
            catch (Exception ex)
            {
                ErrorMessage += ex.Message;
                return "";
            }
        }

        /// <summary>
        /// 新商品编号：年月（yyyyMM）加四位当月序号，接着本商户已用过的当月最大序号（含已删除的商品）。
        /// 原来从帮助信息库取，这里商品都在商户库中，所以按商户库编号。
        /// </summary>
        public string GetNewMerchandiseCode(string ConnectionString, ref string ErrorMessage)
        {
            // The prefix uses the local clock, not the server date.
            string prefix = DateTime.Now.ToString("yyyyMM");
            try
            {
                // substr from position 7 takes the four characters after the six-character prefix.
                // Only codes of exactly 10 characters with an all-digit tail count, deleted
                // products included. If the highest tail this month is 0012, the result ends in
                // 0013; with none, it ends in 0001.
                object max = ClassDataBase.Scalar(ClassStaticData.LocalConnectionString,
                    "select max(cast(substr(商品编号, 7) as integer)) from 商品信息 where 商品编号 like @p0 and length(商品编号) = 10 and substr(商品编号, 7) not glob '*[^0-9]*'",
                    prefix + "%");
                int sequence = max == null || max == DBNull.Value ? 0 : Convert.ToInt32(max);
                return prefix + (sequence + 1).ToString("0000");
            }
            catch (Exception ex)
            {
                ErrorMessage += ex.Message;
                // On a database error, the first number of the month is returned along with the
                // message.
                return prefix + "0001";
            }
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
        /// MerchandiseListDS 中的商品行，没有时为 null。
        /// </summary>
        private DataRow FindMerchandise(string MerchandiseID)
        {
            // An unloaded list or an empty id gives null without searching.
            if (MerchandiseListDS.Tables.Count == 0 || MerchandiseID == "")
            {
                return null;
            }
            // Quotes in the id are doubled, so it stays a valid DataTable filter literal.
            DataRow[] Rows = MerchandiseListDS.Tables[0].Select("商品内码 = '" + MerchandiseID.Replace("'", "''") + "'");
            return Rows.Length > 0 ? Rows[0] : null;
        }
        #endregion

        #region 商品分类
        public bool CategoryListLoad(ref string ErrorMessage)
        {
            return CategoryListLoad(ClassStaticData.LocalConnectionString, ref ErrorMessage);
        }

        public bool CategoryListLoad(string ConnectionString, ref string ErrorMessage)
        {
            try
            {
                CategoryListDS = ClassDataBase.Query(ConnectionString, "select 类别编号, 商品类别, 说明, 分类全称 from 商品类别 order by 类别编号");
                CategoryListRowCount = CategoryListDS.Tables[0].Rows.Count;
                return true;
            }
            catch (Exception ex)
            {
                ErrorMessage += ex.Message;
                return false;
            }
        }

        public bool CategoryListDelete(string CategoryCode, ref string ErrorMessage)
        {
            try
            {
                // The category row is removed outright; products that use this code are not
                // changed.
                ClassDataBase.Execute(ClassStaticData.LocalConnectionString, "delete from 商品类别 where 类别编号 = @p0", CategoryCode);
            }
            catch (Exception ex)
            {
                ErrorMessage += ex.Message;
                return false;
            }
            return CategoryListLoad(ref ErrorMessage);
        }

        /// <summary>
        /// 类别的分类全称：先查已装载的类别列表（其中可能有窗体临时加入的“临时新增商品”），再查数据库。
        /// </summary>
        public string GetCategoryFullName(string CategoryCode)
        {
            // The cache is searched first, so categories present only in the loaded list still
            // resolve. Otherwise the database is asked, and an unknown code gives an empty string.
            if (CategoryListDS.Tables.Count > 0)
            {
                foreach (DataRow row in CategoryListDS.Tables[0].Rows)
                {
                    if (row["类别编号"].ToString() == CategoryCode)
                        return row["分类全称"].ToString();
                }
            }
            object name = ClassDataBase.Scalar(ClassStaticData.LocalConnectionString, "select 分类全称 from 商品类别 where 类别编号 = @p0", CategoryCode);
            return name == null ? "" : name.ToString();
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
                    // Reshapes the settings into the columns the alert forms use: 仓库 becomes 仓库简称,
                    // 预警数量 becomes 最低库存数量, and 建议库存数量 is always 0.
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
                // Per-warehouse alerts come first, followed by the 全部仓库 rows.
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
                    // 待补数量 is the limit minus the stock, so a limit of 10 with 4 in stock needs 6.
                    // 选择 starts at 0, meaning unselected.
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
                // All upserts share one connection and one transaction, so an exception before
                // Commit leaves none of them saved.
                using (Mono.Data.Sqlite.SqliteConnection conn = ClassDataBase.Open(ClassStaticData.LocalConnectionString))
                using (Mono.Data.Sqlite.SqliteTransaction transaction = conn.BeginTransaction())
                {
                    DataTable table = DS.Tables[0];
                    foreach (DataRow row in table.Rows)
                    {
                        // 第 2 列到倒数第 2 列是各仓库的最低库存数量，最后一列是“是否修改”
                        for (int k = 2; k < table.Columns.Count - 1; k++)
                        {
                            // Writes one setting per product and warehouse column. With five
                            // columns, k covers only columns 2 and 3, giving two settings per row.
                            // Every row is written, whatever its last column holds.
                            using (Mono.Data.Sqlite.SqliteCommand cmd = new Mono.Data.Sqlite.SqliteCommand(
                                "insert or replace into 商品仓库预警 (商品内码, 仓库, 预警数量) values (@p0, @p1, @p2)", conn, transaction))
                            {
                                cmd.Parameters.AddWithValue("@p0", row["商品内码"].ToString());
                                cmd.Parameters.AddWithValue("@p1", table.Columns[k].ColumnName);
                                // An empty cell is saved as a limit of 0.
                                cmd.Parameters.AddWithValue("@p2", row.IsNull(k) ? 0M : Convert.ToDecimal(row[k]));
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

        /// <summary>
        /// Supplier of the latest 进货 bill containing the product, latest by 进货日期 and then by bill
        /// number, or '' if the product was never bought. It refers to the alias a of whichever
        /// alert query it is placed in.
        /// </summary>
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
                // Only the per-warehouse query is counted; the 全部仓库 totals are not part of this
                // check. A product short in one warehouse raises the alert even when another
                // warehouse has plenty.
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
                // The product must be valid, flagged for expiry alerts and have total stock above
                // 0. It also needs at least one purchase line whose non-empty 到期日期 is on or before
                // today. Dates are compared as text against today's date followed by 23:59:59, so
                // an expiry at any time today counts.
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
                // The number is trimmed and compared without ASCII case.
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
                // Only 14-character numbers with today's prefix are considered. The text max is
                // also the highest sequence because the four digits are zero-padded. The
                // characters from index 10 are that sequence: a max ending in 0007 gives 0008, and
                // no match gives 0001.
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
            // The bill SQL uses the same parameter order as the update that follows it, so there
            // @p2 is the product and @p4 the new price.
            return WriteModifyPriceBill("insert into 商品调价单 (调价单编号, 调价日期, 商品内码, 原价格, 新价格, 备注, 经手人, 操作员) values (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7); ",
                BillID, ModifyDate, MerchandiseID, OldPrice, NewPrice, Memo, Staff, OperatorName, ref ErrorMessage);
        }

        public bool UpdateModifyPriceBill(string BillID, DateTime ModifyDate, string MerchandiseID, decimal OldPrice, decimal NewPrice, string Memo, string Staff, string OperatorName, ref string ErrorMessage)
        {
            return WriteModifyPriceBill("update 商品调价单 set 调价日期 = @p1, 商品内码 = @p2, 原价格 = @p3, 新价格 = @p4, 备注 = @p5, 经手人 = @p6, 操作员 = @p7 where 调价单编号 = @p0; ",
                BillID, ModifyDate, MerchandiseID, OldPrice, NewPrice, Memo, Staff, OperatorName, ref ErrorMessage);
        }

        // 保存调价单的同时把商品的零售价改为新价格
        private bool WriteModifyPriceBill(string BillSQL, string BillID, DateTime ModifyDate, string MerchandiseID, decimal OldPrice, decimal NewPrice, string Memo, string Staff, string OperatorName, ref string ErrorMessage)
        {
            try
            {
                // begin and commit make the bill write and the price change one batch. The cached
                // MerchandiseListDS is not changed here.
                ClassDataBase.Execute(ClassStaticData.LocalConnectionString,
                    "begin; " + BillSQL + "update 商品信息 set 零售价 = @p4 where 商品内码 = @p2; commit;",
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
                // The left join keeps bills whose product is gone from 商品信息, showing an empty
                // name.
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
