/*
 * Keeps the customer level list in table 客户等级, whose 序号 column fixes the display order. Load
 * caches names and notes in BuyerLevelListDS, while the write methods go straight to the database
 * and do not refresh that cache. Add appends a level at the end, and MoveUp and MoveDown both go
 * through Swap, which renumbers every row. Failures are appended to ErrorMessage with a newline
 * and reported as false.
 */
using System;
using System.Data;

namespace ClassLibraryData
{
    /// <summary>
    /// 客户（会员）等级，按显示顺序（序号）排列。会员价按这些等级设置。
    /// </summary>
    public class ClassBuyerLevel
    {
        /// <summary>
        /// Filled only by Load; until then it is an empty DataSet with no tables.
        /// </summary>
        public DataSet BuyerLevelListDS = new DataSet();

        public bool Load(ref string ErrorMessage)
        {
            try
            {
                // Ties on 序号 are broken by name, the same order Swap reads, so row indexes taken
                // from this list match the ones MoveUp and MoveDown expect.
                BuyerLevelListDS = ClassDataBase.Query(ClassStaticData.LocalConnectionString, "select 等级名称, 说明 from 客户等级 order by 序号, 等级名称");
                return true;
            }
            catch (Exception ex)
            {
                ErrorMessage += ex.Message + "\n";
                return false;
            }
        }

        public bool BuyerLevelExist(string BuyerLevelName)
        {
            // The name is trimmed and compared without ASCII letter case, so " vip " finds "VIP".
            // Database errors are not caught here and reach the caller.
            return Convert.ToInt32(ClassDataBase.Scalar(ClassStaticData.LocalConnectionString,
                "select count(*) from 客户等级 where 等级名称 = @p0 collate nocase", BuyerLevelName.Trim())) > 0;
        }

        /// <summary>
        /// 新增等级，排在最后。
        /// </summary>
        public bool Add(string BuyerLevelName, string Memo, ref string ErrorMessage)
        {
            // The sub-select gives the next 序号. With 序号 1, 2 and 5 present, the new row gets 6. On
            // an empty table, ifnull turns the missing max into 0, giving 1.
            return Execute(ref ErrorMessage, "insert into 客户等级 (等级名称, 说明, 序号) values (@p0, @p1, (select ifnull(max(序号), 0) + 1 from 客户等级))", BuyerLevelName, Memo);
        }

        public bool Update(string OldBuyerLevelName, string BuyerLevelName, string Memo, ref string ErrorMessage)
        {
            // Rows are found by the old name, so a rename and a note change happen in one
            // statement. If no row matches, nothing changes and true is still returned.
            return Execute(ref ErrorMessage, "update 客户等级 set 等级名称 = @p1, 说明 = @p2 where 等级名称 = @p0", OldBuyerLevelName, BuyerLevelName, Memo);
        }

        public bool Delete(string BuyerLevelName, ref string ErrorMessage)
        {
            return Execute(ref ErrorMessage, "delete from 客户等级 where 等级名称 = @p0", BuyerLevelName);
        }

        /// <summary>
        /// 把显示顺序中第 RowIndex 行（从 0 起）与上一行对调。
        /// </summary>
        public bool MoveUp(int RowIndex, ref string ErrorMessage)
        {
            // RowIndex 0 gives First = -1, which Swap rejects with a message.
            return Swap(RowIndex - 1, RowIndex, ref ErrorMessage);
        }

        public bool MoveDown(int RowIndex, ref string ErrorMessage)
        {
            // On the last row, Second equals the row count, which Swap rejects.
            return Swap(RowIndex, RowIndex + 1, ref ErrorMessage);
        }

        /// <summary>
        /// 对调显示顺序中的两行，并把各行的序号重新写成 1、2、3……
        /// </summary>
        private bool Swap(int First, int Second, ref string ErrorMessage)
        {
            try
            {
                DataTable table = ClassDataBase.Query(ClassStaticData.LocalConnectionString, "select 等级名称 from 客户等级 order by 序号, 等级名称").Tables[0];
                // Both indexes must fall inside the list as it is read now, not as it was when the
                // caller loaded it.
                if (First < 0 || Second >= table.Rows.Count)
                {
                    ErrorMessage += "没有要移动的客户等级。\n";
                    return false;
                }
                string[] names = new string[table.Rows.Count];
                for (int i = 0; i < names.Length; i++)
                    names[i] = table.Rows[i]["等级名称"].ToString();
                string t = names[First];
                names[First] = names[Second];
                names[Second] = t;
                // Every row is rewritten, not just the two swapped ones. With 序号 1, 4 and 9 for A,
                // B and C, moving C up gives A=1, C=2, B=3, which also closes any gaps.
                for (int i = 0; i < names.Length; i++)
                    ClassDataBase.Execute(ClassStaticData.LocalConnectionString, "update 客户等级 set 序号 = @p0 where 等级名称 = @p1", i + 1, names[i]);
                return true;
            }
            catch (Exception ex)
            {
                ErrorMessage += ex.Message + "\n";
                return false;
            }
        }

        private bool Execute(ref string ErrorMessage, string sql, params object[] args)
        {
            try
            {
                ClassDataBase.Execute(ClassStaticData.LocalConnectionString, sql, args);
                return true;
            }
            catch (Exception ex)
            {
                ErrorMessage += ex.Message + "\n";
                return false;
            }
        }
    }
}
