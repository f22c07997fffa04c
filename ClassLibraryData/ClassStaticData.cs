/*
 * Process-wide static state that the forms and data classes share: application and config file
 * names, login and permission results, local database connection strings, values handed between
 * functions, the system parameter object and shared menu items, plus thin message box wrappers.
 * Every member is static and assignable, so a value set anywhere is what every later reader sees.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ClassLibraryData
{
    /// <summary>
    /// 全局状态：登录、授权、当前员工权限、连接字符串、菜单和各业务数据对象。
    /// </summary>
    public static partial class ClassStaticData
    {
        public static string ApplicationName = "";
        public static string AppConfigFileName = "";
        public static bool ForceQuit = false;

        // 登录与账户状态（由登录窗体按账户状态服务的回答填写）
        public static string loginState = "";
        public static bool OutOfDate = true;
        public static int effectiveDays = 0;
        public static DataSet FreeFunctionListDS = new DataSet();
        public static DataSet UserPermissionDS = new DataSet();
        public static string SoftwareVersion = "";
        public static string warehouseName = "";
        public static bool currentStaffViewCostPermission = false;
        public static bool currentStaffModifyPermission = false;
        public static bool currentStaffModifyDatePermission = false;
        public static bool currentSelectStaffPermission = false;

        /// <summary>
        /// Each data class here passes LocalConnectionString to ClassDataBase, so it must be set
        /// before any Load or save runs. FormHelp reads localHelpInfoConnectionString instead.
        /// </summary>
        public static string LocalConnectionString = "";
        public static string localHelpInfoConnectionString = "";
        public static string LocalCacheConnectionString = "";

        public static string CurrentLink = "";
        public static string NextFunction = "";
        public static object NextFunctionValueObject = null;
        public static string ReportTailMessage = "";

        /// <summary>
        /// Created at start-up, so its fields hold their defaults until LoadAllParameters succeeds.
        /// </summary>
        public static ClassSystemParameter SystemParameter = new ClassSystemParameter();

        public static ToolStripMenuItem MenuStaffInfo, MenuMerchandiseInfo, MenuStoreInfo, MenuWarehouseInfo, MenuAccountInfo,
            MenuIncomeCategory, MenuPayoutCategory, MenuBargainer, MenuMemberInfo, MenuPOSCustomPayMethod;

        /// <summary>
        /// Thin wrappers over MessageBox.Show. The owner argument ties the box to that window.
        /// </summary>
        public static DialogResult ShowMessage(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(owner, text, caption, buttons, icon);
        }

        public static DialogResult ShowMessage(IWin32Window owner, string text, string caption, MessageBoxButtons buttons)
        {
            return MessageBox.Show(owner, text, caption, buttons);
        }

        public static DialogResult ShowMessage(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(text, caption, buttons, icon);
        }

        public static DateTime GetServerDateTime()
        {
            // Returns this machine's local clock through DateTime.Now; no database is queried.
            return DateTime.Now;
        }
    }
}
