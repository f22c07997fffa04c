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

        public bool MerchandiseListLoadIncremental(string ConnectionString, string IsEnable, ref string ErrorMessage)
        {
            throw new NotImplementedException("issue 3");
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
            throw new NotImplementedException("issue 3");
        }

        public bool MerchandiseCanBeDeleted(string MerchandiseID, ref string ErrorMessage)
        {
            throw new NotImplementedException("issue 3");
        }

        public DataRow MerchandiseListDecode(string InputString, bool Reload)
        {
            throw new NotImplementedException("issue 3");
        }

        public void MerchandiseListUpdatePrice(string MerchandiseID, decimal RetailPrice)
        {
            throw new NotImplementedException("issue 9");
        }

        public void UpdateLocalMerchandiseREFPrice(string MerchandiseID, decimal REFPrice)
        {
            throw new NotImplementedException("issue 6");
        }

        public void GetMerchandiseListDSByCategory(string IsEnable, string CategoryCode)
        {
            throw new NotImplementedException("issue 3");
        }

        public void GetMerchandiseListDSByCategory(string IsEnable, string CategoryCode, ref DataSet DS)
        {
            throw new NotImplementedException("issue 3");
        }

        public string GetMerchandiseShowName(string MerchandiseID)
        {
            throw new NotImplementedException("issue 3");
        }

        public string GetMerchandiseShowName(string MerchandiseCode, string MerchandiseName, string Specification, string Model, string Size, string Color, string Band, string Vendor)
        {
            throw new NotImplementedException("issue 3");
        }

        public string GetMerchandiseShowNameByID(string MerchandiseID, int NameMode)
        {
            throw new NotImplementedException("issue 3");
        }

        /// <summary>
        /// 返回 DS 的副本，商品名称按显示方式重建（此处保留单据中的商品名称）。
        /// </summary>
        public DataSet RebuildMerchandiseName(DataSet DS, int NameMode)
        {
            return DS.Copy();
        }

        public string GetMerchandiseCategoryCode(string MerchandiseID)
        {
            throw new NotImplementedException("issue 3");
        }

        public string GetMerchandiseUnit(string MerchandiseID)
        {
            throw new NotImplementedException("issue 3");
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

        public void GetPrice(string MerchandiseID, out decimal HighestPrice, out decimal LowestPrice)
        {
            throw new NotImplementedException("issue 7");
        }
        #endregion

        #region 商品分类
        public bool CategoryListLoad(ref string ErrorMessage)
        {
            throw new NotImplementedException("issue 3");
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
            throw new NotImplementedException("issue 3");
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
