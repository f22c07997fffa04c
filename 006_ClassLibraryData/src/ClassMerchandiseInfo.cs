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

        // 商品列表：有效（未删除）的商品；是否正在经营是是否有效的别名，盘点等窗体按这个名字筛选
        private const string MerchandiseSelect = "select *, 是否有效 as 是否正在经营 from 商品信息 ";

        #region 商品列表
        public bool MerchandiseListLoad(string IsEnable, string ConnectionString, ref string ErrorMessage)
        {
            try
            {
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
                int count = ClassDataBase.Execute(ClassStaticData.LocalConnectionString,
                    "update 商品信息 set 商品名称 = @p0, 商品编号 = @p1, 商品类别 = @p2, 计量单位 = @p3, 尺码 = @p4, 颜色 = @p5, 规格 = @p6, 型号 = @p7, 厂商 = @p8, 品牌 = @p9, 是否拆零 = @p10, " +
                    "是否预警库存数量 = @p11, 预警数量 = @p12, 参考进价 = @p13, 零售价 = @p14, 最低售价 = @p15, 是否积分 = @p16, 积分单价 = @p17, 积分比率 = @p18, 条形码 = @p19, 店内码 = @p20, 助记码 = @p21, " +
                    "是否管理序列号 = @p22, 是否称重 = @p23, PLU = @p24, 服务类商品 = @p25, 说明 = @p26, 图片位置 = @p27, 销售状态 = @p28, 是否预警过期 = @p29 " +
                    "where 商品名称 = @p30 and 商品编号 = @p31 and 是否有效 = '是'",
                    MerchandiseName, MerchandiseCode, CategoryCode == "" ? OldCategoryCode : CategoryCode, Unit, Size, Color, Specification, Model, Vendor, Band, Apart,
                    PermitAlert, AlertCount, REFCost, RetailPrice, MinPrice, PermitIntegral, IntegralPrice, IntegralRate, BarCode, StorageCode, AidCode,
                    ManageSN, WeightSell, PLU, ServiceMerchandise, Memo, PictureURL, SaleState, DeadlineAlert, OldMerchandiseName, OldMerchandiseCode);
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
        /// 按输入的商品编号、条形码、店内码、商品名称或显示名称（不分大小写）找到有效的商品，没有时为 null。
        /// </summary>
        public DataRow MerchandiseListDecode(string InputString, bool Reload)
        {
            string error = "";
            if (Reload || MerchandiseListDS.Tables.Count == 0)
            {
                if (!MerchandiseListLoad("是", ClassStaticData.LocalConnectionString, ref error))
                    return null;
            }
            string text = InputString.Trim().ToUpper();
            if (text == "")
                return null;
            foreach (string column in new string[] { "商品编号", "条形码", "店内码", "商品名称" })
            {
                foreach (DataRow row in MerchandiseListDS.Tables[0].Rows)
                {
                    string value = row[column].ToString().Trim().ToUpper();
                    if (column == "条形码" ? Array.IndexOf(value.Split(' '), text) >= 0 : value == text)
                        return row;
                }
            }
            foreach (DataRow row in MerchandiseListDS.Tables[0].Rows)
            {
                if (ShowName(row, 0).ToUpper() == text)
                    return row;
            }
            return null;
        }

        public void MerchandiseListUpdatePrice(string MerchandiseID, decimal RetailPrice)
        {
            throw new NotImplementedException("issue 9");
        }

        public void UpdateLocalMerchandiseREFPrice(string MerchandiseID, decimal REFPrice)
        {
            throw new NotImplementedException("issue 6");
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
            DS = ClassDataBase.Query(ClassStaticData.LocalConnectionString, MerchandiseSelect +
                "where 是否有效 like @p0 and (商品类别 like @p1 or 商品类别 in (select 类别编号 from 商品类别 where 商品类别 = @p1)) order by 商品编号, 商品名称",
                IsEnable, CategoryCode);
        }

        /// <summary>
        /// 有效商品的显示名称；商品已删除或不存在时为空串。
        /// </summary>
        public string GetMerchandiseShowName(string MerchandiseID)
        {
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
            DataSet ds = ClassDataBase.Query(ClassStaticData.LocalConnectionString, "select * from 商品信息 where 商品内码 = @p0", MerchandiseID);
            return ds.Tables[0].Rows.Count == 0 ? "" : ShowName(ds.Tables[0].Rows[0], NameMode);
        }

        /// <summary>
        /// 返回数据集的副本，其中每行的商品名称按商品内码和名称显示方式重写；不改动传入的数据集。
        /// </summary>
        public DataSet RebuildMerchandiseName(DataSet DS, int NameMode)
        {
            DataSet copy = DS.Copy();
            if (copy.Tables.Count == 0 || !copy.Tables[0].Columns.Contains("商品内码") || !copy.Tables[0].Columns.Contains("商品名称"))
                return copy;
            System.Collections.Generic.Dictionary<string, string> names = new System.Collections.Generic.Dictionary<string, string>();
            foreach (DataRow row in ClassDataBase.Query(ClassStaticData.LocalConnectionString, "select * from 商品信息").Tables[0].Rows)
                names[row["商品内码"].ToString()] = ShowName(row, NameMode);
            foreach (DataRow row in copy.Tables[0].Rows)
            {
                string name;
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
            string prefix = DateTime.Now.ToString("yyyyMM");
            try
            {
                object max = ClassDataBase.Scalar(ClassStaticData.LocalConnectionString,
                    "select max(cast(substr(商品编号, 7) as integer)) from 商品信息 where 商品编号 like @p0 and length(商品编号) = 10 and substr(商品编号, 7) not glob '*[^0-9]*'",
                    prefix + "%");
                int sequence = max == null || max == DBNull.Value ? 0 : Convert.ToInt32(max);
                return prefix + (sequence + 1).ToString("0000");
            }
            catch (Exception ex)
            {
                ErrorMessage += ex.Message;
                return prefix + "0001";
            }
        }

        public void GetPrice(string MerchandiseID, out decimal HighestPrice, out decimal LowestPrice)
        {
            throw new NotImplementedException("issue 7");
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
            throw new NotImplementedException("issue 9");
        }

        public bool LoadMerchandiseWarehouseAlertInfo(ref DataSet DS, ref string ErrorMessage)
        {
            throw new NotImplementedException("issue 9");
        }

        public bool SaveMerchandiseWarehouseAlertSet(DataSet DS, ref string ErrorMessage)
        {
            throw new NotImplementedException("issue 9");
        }

        /// <summary>
        /// 是否有商品在某个仓库的库存数量低于其最低库存数量（库存预警设置）。
        /// 主窗体在后台线程调用：出错时返回 false 并给出错误信息，不抛出异常。
        /// </summary>
        public bool CheckIsHaveMerchandiseAlert(ref bool Alert, ref string ErrorMessage)
        {
            try
            {
                object count = ClassDataBase.Scalar(ClassStaticData.LocalConnectionString,
                    "select count(*) from 商品库存预警 a join 商品信息 m on m.商品内码 = a.商品内码 " +
                    "where m.是否正在经营 = '是' and a.最低库存数量 > ifnull((select sum(s.库存数量) from 商品库存 s " +
                    "where s.商品内码 = a.商品内码 and s.仓库 = a.仓库简称), 0)");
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
        /// 是否有启用保质期预警的商品，其有库存的批次已过期或将在预警天数内到期。
        /// 主窗体在后台线程调用：出错时返回 false 并给出错误信息，不抛出异常。
        /// </summary>
        public bool CheckIsHaveMerchandiseDeadlineAlert(ref bool Alert, ref string ErrorMessage)
        {
            try
            {
                object count = ClassDataBase.Scalar(ClassStaticData.LocalConnectionString,
                    "select count(*) from 商品保质期 d join 商品信息 m on m.商品内码 = d.商品内码 " +
                    "where m.是否正在经营 = '是' and m.保质期预警 = '是' and d.库存数量 > 0 " +
                    "and d.到期日期 <= date(@p0, '+' || m.保质期预警天数 || ' days')",
                    DateTime.Today.ToString("yyyy-MM-dd"));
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
            throw new NotImplementedException("issue 9");
        }

        public bool GetNewModifyPriceBillID(ref string NewBillID, ref string ErrorMessage)
        {
            throw new NotImplementedException("issue 9");
        }

        public bool InsertModifyPriceBill(string BillID, DateTime ModifyDate, string MerchandiseID, decimal OldPrice, decimal NewPrice, string Memo, string Staff, string OperatorName, ref string ErrorMessage)
        {
            throw new NotImplementedException("issue 9");
        }

        public bool UpdateModifyPriceBill(string BillID, DateTime ModifyDate, string MerchandiseID, decimal OldPrice, decimal NewPrice, string Memo, string Staff, string OperatorName, ref string ErrorMessage)
        {
            throw new NotImplementedException("issue 9");
        }
        #endregion
    }
}
