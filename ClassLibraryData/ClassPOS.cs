/*
 * Keeps the POS register list in two DataSets and writes each register row together with its cash
 * account in the 资金账户 table. Every write goes through Execute, which runs the SQL and then calls
 * Load, so POSListDS is refreshed after each successful change. DeletedPOSListDS changes only when
 * LoadDeleted is called. Add, Delete and Active put the register row and its cash account in one
 * begin…commit batch, so both change together. Delete itself does not look at the balance;
 * CanDelete makes that check separately.
 */
using System;
using System.Data;

namespace ClassLibraryData
{
    /// <summary>
    /// POS 收款机：商户数据库的“收款机信息”表（状态 "正常"/"已删除"）。每台收款机有一个现金账户
    /// “<POS机编号>POS现金营业款”（资金账户表），新增收款机时建立，删除收款机时一同删除（余额须为零），恢复时一同恢复。
    /// POSListDS 只含未删除的收款机，DeletedPOSListDS 是已删除的；列：POS机编号、仓库、对应资金账户、负责人、
    /// 打印机型号、打印机端口、营业员序列（营业员名称，以 "," 分隔）、说明。
    /// </summary>
    public class ClassPOS
    {
        public DataSet POSListDS = new DataSet();
        public DataSet DeletedPOSListDS = new DataSet();

        /// <summary>
        /// One column list is shared by Load and LoadDeleted, so rows from either DataSet are read
        /// with the same column names.
        /// </summary>
        private const string Columns = "POS机编号, 仓库, 对应资金账户, 负责人, 打印机型号, 打印机端口, 营业员序列, 说明";

        public bool Load(ref string ErrorMessage)
        {
            try
            {
                POSListDS = ClassDataBase.Query(ClassStaticData.LocalConnectionString,
                    "select " + Columns + " from 收款机信息 where 状态 = '正常' order by POS机编号");
                return true;
            }
            catch (Exception ex)
            {
                ErrorMessage += ex.Message + "\n";
                return false;
            }
        }

        public bool LoadDeleted(ref string ErrorMessage)
        {
            try
            {
                // Any state other than '正常' counts as deleted here, not just '已删除'.
                DeletedPOSListDS = ClassDataBase.Query(ClassStaticData.LocalConnectionString,
                    "select " + Columns + " from 收款机信息 where 状态 <> '正常' order by POS机编号");
                return true;
            }
            catch (Exception ex)
            {
                ErrorMessage += ex.Message + "\n";
                return false;
            }
        }

        public static string GetCashAccountName(string POSID)
        {
            // Trimming makes ' P01 ' and 'P01' map to the same account, 'P01POS现金营业款'.
            return POSID.Trim() + "POS现金营业款";
        }

        /// <summary>
        /// 编号已被使用（包括已删除的收款机）时返回 false，ErrorMessage 说明原因。
        /// </summary>
        public bool Add(string POSID, string Warehouse, string Staff, string Printer, string PrinterPort, string Memo, ref string ErrorMessage)
        {
            try
            {
                // A null result means no row with this number exists in any state. A deleted row
                // also blocks the number, and the message points the user to restoring it instead.
                object state = ClassDataBase.Scalar(ClassStaticData.LocalConnectionString, "select 状态 from 收款机信息 where POS机编号 = @p0", POSID.Trim());
                if (state != null)
                {
                    ErrorMessage += "收款机编号 “" + POSID.Trim() + "” 已经存在" + (state.ToString() == "正常" ? "" : "（已删除，可在“查看已删除收款机”中恢复）") + "。\n";
                    return false;
                }
            }
            catch (Exception ex)
            {
                ErrorMessage += ex.Message + "\n";
                return false;
            }
            // Parameters are positional: @p0 number, @p1 warehouse, @p2 staff, @p3 printer, @p4
            // port, @p5 memo, @p6 account name. 'insert or ignore' keeps an account that already
            // exists, and the following update sets its state back to '正常', so an existing account
            // is reused instead of making the insert fail.
            return Execute(ref ErrorMessage,
                "begin; insert into 收款机信息 (POS机编号, 仓库, 对应资金账户, 负责人, 打印机型号, 打印机端口, 说明) values (@p0, @p1, @p6, @p2, @p3, @p4, @p5);" +
                " insert or ignore into 资金账户 (账户名称) values (@p6); update 资金账户 set 状态 = '正常' where 账户名称 = @p6; commit;",
                POSID.Trim(), Warehouse, Staff, Printer, PrinterPort, Memo, GetCashAccountName(POSID));
        }

        public bool Update(string POSID, string Warehouse, string Staff, string Printer, string PrinterPort, string Memo, ref string ErrorMessage)
        {
            // Only the descriptive columns change. The number, the account link and the saler list
            // stay as they are; UpdateSalers writes the saler list.
            return Execute(ref ErrorMessage,
                "update 收款机信息 set 仓库 = @p1, 负责人 = @p2, 打印机型号 = @p3, 打印机端口 = @p4, 说明 = @p5 where POS机编号 = @p0",
                POSID.Trim(), Warehouse, Staff, Printer, PrinterPort, Memo);
        }

        /// <summary>
        /// 现金账户余额为零时返回 true；余额不为零返回 false 且 ErrorMessage 不变；检查出错时 ErrorMessage 非空。
        /// </summary>
        public bool CanDelete(string POSID, ref string ErrorMessage)
        {
            string error = "";
            // A non-empty error means the balance could not be read, so the register is reported
            // as not deletable.
            decimal balance = ClassStaticData.Account.GetAccountBalance(GetCashAccountName(POSID), ref error);
            if (error != "")
            {
                ErrorMessage += error;
                return false;
            }
            return balance == 0;
        }

        public bool Delete(string POSID, ref string ErrorMessage)
        {
            // Soft delete: the register and its cash account are both marked '已删除' inside one
            // transaction, so neither is marked without the other.
            return Execute(ref ErrorMessage,
                "begin; update 收款机信息 set 状态 = '已删除' where POS机编号 = @p0; update 资金账户 set 状态 = '已删除' where 账户名称 = @p1; commit;",
                POSID.Trim(), GetCashAccountName(POSID));
        }

        public bool Active(string POSID, ref string ErrorMessage)
        {
            // The account is created again with 'insert or ignore' in case it no longer exists,
            // then set to '正常' together with the register.
            return Execute(ref ErrorMessage,
                "begin; update 收款机信息 set 状态 = '正常' where POS机编号 = @p0; insert or ignore into 资金账户 (账户名称) values (@p1); update 资金账户 set 状态 = '正常' where 账户名称 = @p1; commit;",
                POSID.Trim(), GetCashAccountName(POSID));
        }

        public bool UpdateSalers(string POSID, string SalerString, ref string ErrorMessage)
        {
            return Execute(ref ErrorMessage, "update 收款机信息 set 营业员序列 = @p1 where POS机编号 = @p0", POSID.Trim(), SalerString);
        }

        /// <summary>
        /// Every write comes through here. On success the result is whatever Load returns, so a
        /// failed reload also gives false even though the SQL has already run.
        /// </summary>
        private bool Execute(ref string ErrorMessage, string Sql, params object[] Args)
        {
            try
            {
                ClassDataBase.Execute(ClassStaticData.LocalConnectionString, Sql, Args);
                return Load(ref ErrorMessage);
            }
            catch (Exception ex)
            {
                ErrorMessage += ex.Message + "\n";
                return false;
            }
        }
    }
}
