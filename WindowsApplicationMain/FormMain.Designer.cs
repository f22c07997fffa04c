namespace WindowsApplicationMain
{
    partial class FormMain
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.imageListMain = new System.Windows.Forms.ImageList(this.components);
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonShowDiagram = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator17 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton下载全部数据 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton5 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton7 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton8 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton库存分布 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton14 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton13 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton6 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator21 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton9 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton12 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton10 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton4 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton11 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonWebSite = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonStaffRecord = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonRecommendInfo = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonShowMenu = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonWLDWSFKDetail = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton库存预警 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonDeadlineAlert = new System.Windows.Forms.ToolStripButton();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.商品管理ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.商品进货ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.进货订货ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.进货ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.销售管理ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.销售订货ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.商品销售ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem39 = new System.Windows.Forms.ToolStripSeparator();
            this.pOS销售单管理ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pOS结营业款管理ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.商品库存IToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.库存ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.商品调拨ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.领用ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem43 = new System.Windows.Forms.ToolStripSeparator();
            this.借货ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.商品借入ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.商品还出ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.商品借出ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.商品还入ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem18 = new System.Windows.Forms.ToolStripMenuItem();
            this.根据供货商查看ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.根据商品查看ToolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem44 = new System.Windows.Forms.ToolStripSeparator();
            this.商品变幻ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem45 = new System.Windows.Forms.ToolStripSeparator();
            this.盘点ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.商品盘点开门盘点ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.商品盘点关门盘点ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.库存商品盈亏ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem46 = new System.Windows.Forms.ToolStripSeparator();
            this.序列号串号查询ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.库存预警ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.商品过期预警ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.调节库存分布ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.库存明细账ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.全能进销存ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.商品调价零售价ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.商品合并ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.资金管理ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.收款ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.应收款收款ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.免除未收售货款ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.非经营性收入ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.付款ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.支付应付款ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.免除未付进货款ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
            this.一般付款ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator16 = new System.Windows.Forms.ToolStripSeparator();
            this.摊销付款ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.借款ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.资金借出ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.借入资金ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.还出资金ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.资金借出ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.借出资金ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.还入资金ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.免除资金拆借债务ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem40 = new System.Windows.Forms.ToolStripSeparator();
            this.资金往来明细账ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.资金账户明细账ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.会员管理ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.设置会员规则ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.会员管理基本参数设置ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.设置积分比率ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.设置会员等级ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.设置商品会员价ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.设置赠品ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem36 = new System.Windows.Forms.ToolStripSeparator();
            this.会员基本信息ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem29 = new System.Windows.Forms.ToolStripSeparator();
            this.积分管理ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.赠送积分ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.扣除积分ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.会员积分明细账ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.派发赠品ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem31 = new System.Windows.Forms.ToolStripSeparator();
            this.会员卡储值管理ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.会员卡充值ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.会员卡储值明细账ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.设置会员卡消费密码ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.清除会员卡消费密码ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator29 = new System.Windows.Forms.ToolStripSeparator();
            this.会员手机短信群发ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.会员生日ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.会员生日祝福短信ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.新报表体验ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.进货报表ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.供货商供货汇总表ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.供货商供货明细表ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem24 = new System.Windows.Forms.ToolStripSeparator();
            this.商品进货汇总表ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.商品进货明细表ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.商品类别进货表ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem25 = new System.Windows.Forms.ToolStripSeparator();
            this.员工进货汇总表ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.员工进货明细表ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem26 = new System.Windows.Forms.ToolStripSeparator();
            this.进货年报表ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.进货未付单据列表ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.进货订货未到表ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.销售报表ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.客户销售汇总表ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.客户销售明细表ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem17 = new System.Windows.Forms.ToolStripSeparator();
            this.商品销售汇总表ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.商品销售明细表ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.商品类别销售表ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem19 = new System.Windows.Forms.ToolStripSeparator();
            this.员工业绩汇总表ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.员工业绩明细表ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.员工商品销售统计表ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem20 = new System.Windows.Forms.ToolStripSeparator();
            this.仓库销售汇总表ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.仓库销售明细表ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.店铺仓库商品销售统计表ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem21 = new System.Windows.Forms.ToolStripSeparator();
            this.销售毛利汇总表ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.销售毛利明细表ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.销售按单毛利表ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem22 = new System.Windows.Forms.ToolStripSeparator();
            this.销售年报表ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.销售单列表ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem23 = new System.Windows.Forms.ToolStripSeparator();
            this.客户销售分析ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.商品销售分析ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem35 = new System.Windows.Forms.ToolStripSeparator();
            this.销售货品折扣汇总表ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.销售货品折扣明细表ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.销售订货未发表ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.库存报表ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.库存账汇总表ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.库存账明细表ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem30 = new System.Windows.Forms.ToolStripSeparator();
            this.库存汇总表ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.库存明细表ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripSeparator();
            this.库存数量汇总表ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.库存数量明细表ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem14 = new System.Windows.Forms.ToolStripSeparator();
            this.分仓库存报表ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.库存数量分类表ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem12 = new System.Windows.Forms.ToolStripSeparator();
            this.商品类别库存表ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.商品货位报表ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem11 = new System.Windows.Forms.ToolStripSeparator();
            this.库存预警表ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem16 = new System.Windows.Forms.ToolStripSeparator();
            this.调拨汇总表ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.调拨明细表ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem33 = new System.Windows.Forms.ToolStripSeparator();
            this.盘点汇总表ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.盘点明细表ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem34 = new System.Windows.Forms.ToolStripSeparator();
            this.领用汇总表ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.领用明细表ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem37 = new System.Windows.Forms.ToolStripSeparator();
            this.变幻汇总表ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.变幻明细表ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.资金报表ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.现金流汇总表ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.净利润汇总表ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.资金账户汇总表ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.资金账户明细表ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem13 = new System.Windows.Forms.ToolStripSeparator();
            this.应收款汇总表ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem10 = new System.Windows.Forms.ToolStripSeparator();
            this.应付款汇总表ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.应收应付汇总表ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.应收应付明细表ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.应收应付对账单ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.会员报表ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.会员积分汇总表ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.会员积分明细表ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem28 = new System.Windows.Forms.ToolStripSeparator();
            this.会员赠品汇总表ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.会员赠品明细表ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem32 = new System.Windows.Forms.ToolStripSeparator();
            this.会员储值汇总表ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.会员储值明细表ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pOS报表ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pOS营业日报表汇总ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pOS销售明细表ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pOS销售排行表ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pOS结算方式汇总表ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.经营状况流水账ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem47 = new System.Windows.Forms.ToolStripSeparator();
            this.安装手机版报表中心ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.手机短信ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.考勤短信ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.经营状况短信ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem15 = new System.Windows.Forms.ToolStripSeparator();
            this.短信费用对账单ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem27 = new System.Windows.Forms.ToolStripSeparator();
            this.手机短信发送状态监控ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.文件ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.基本信息管理ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.员工基本信息ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.店铺基本信息ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.仓库基本信息ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.商品基本信息ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator19 = new System.Windows.Forms.ToolStripSeparator();
            this.资金ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.资金账户基本信息ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.收入分类信息ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.支出分类信息ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator32 = new System.Windows.Forms.ToolStripSeparator();
            this.收款机POS顾客结算方式ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.收款机基本信息ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.通知所有收款机POS下载基本信息ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator20 = new System.Windows.Forms.ToolStripSeparator();
            this.业务往来单位toolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.初始化ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.商品库存初始化ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.往来账务初始化ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.数据维护ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem38 = new System.Windows.Forms.ToolStripSeparator();
            this.网络备份还原ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.数据锁定ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator33 = new System.Windows.Forms.ToolStripSeparator();
            this.系统参数ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem41 = new System.Windows.Forms.ToolStripSeparator();
            this.导入演示数据ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.还原用户数据ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem指定登录电脑分割线 = new System.Windows.Forms.ToolStripSeparator();
            this.指定登录电脑ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.开通高级服务ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.帮助ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.帮助ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.用户反馈意见ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.联系客服专员ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator27 = new System.Windows.Forms.ToolStripSeparator();
            this.查看本机电脑识别码ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem42 = new System.Windows.Forms.ToolStripSeparator();
            this.访问浩莲主页ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.关于生财宝ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.记事ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.timerChat = new System.Windows.Forms.Timer(this.components);
            this.timerChangeColor = new System.Windows.Forms.Timer(this.components);
            this.toolStripStatusLabelAD = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusStripAD = new System.Windows.Forms.StatusStrip();
            this.timerMemo = new System.Windows.Forms.Timer(this.components);
            this.panel底部 = new System.Windows.Forms.Panel();
            this.webBrowserQQ = new System.Windows.Forms.WebBrowser();
            this.dockPanel = new WinFormsUI.Docking.DockPanel();
            this.timerMerchandiseWarehouseAlert = new System.Windows.Forms.Timer(this.components);
            this.timerMerchandiseDeadlineAlert = new System.Windows.Forms.Timer(this.components);
            this.toolStrip.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.statusStripAD.SuspendLayout();
            this.panel底部.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageListMain
            // 
            this.imageListMain.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListMain.ImageStream")));
            this.imageListMain.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListMain.Images.SetKeyName(0, "进货汇总.gif");
            this.imageListMain.Images.SetKeyName(1, "库存.gif");
            this.imageListMain.Images.SetKeyName(2, "其他收入.gif");
            this.imageListMain.Images.SetKeyName(3, "其他支出.gif");
            this.imageListMain.Images.SetKeyName(4, "收款机（POS）销售日报表.gif");
            this.imageListMain.Images.SetKeyName(5, "未标题-2_03.gif");
            this.imageListMain.Images.SetKeyName(6, "未标题-2_05.gif");
            this.imageListMain.Images.SetKeyName(7, "未标题-2_08.gif");
            this.imageListMain.Images.SetKeyName(8, "未标题-2_10.gif");
            this.imageListMain.Images.SetKeyName(9, "未标题-2_12.gif");
            this.imageListMain.Images.SetKeyName(10, "未标题-2_15.gif");
            this.imageListMain.Images.SetKeyName(11, "未标题-2_24.gif");
            this.imageListMain.Images.SetKeyName(12, "未标题-2_27.gif");
            this.imageListMain.Images.SetKeyName(13, "未标题-2_30.gif");
            this.imageListMain.Images.SetKeyName(14, "未标题-2_32.gif");
            this.imageListMain.Images.SetKeyName(15, "未标题-2_34.gif");
            this.imageListMain.Images.SetKeyName(16, "未标题-2_36.gif");
            this.imageListMain.Images.SetKeyName(17, "未标题-2_39.gif");
            this.imageListMain.Images.SetKeyName(18, "未标题-8_03.gif");
            this.imageListMain.Images.SetKeyName(19, "未标题-8_06.gif");
            this.imageListMain.Images.SetKeyName(20, "销售 汇总.gif");
            this.imageListMain.Images.SetKeyName(21, "销售.gif");
            this.imageListMain.Images.SetKeyName(22, "应付而未付.gif");
            this.imageListMain.Images.SetKeyName(23, "应收而未收.gif");
            this.imageListMain.Images.SetKeyName(24, "资金账户明细账.gif");
            this.imageListMain.Images.SetKeyName(25, "aa_03.gif");
            this.imageListMain.Images.SetKeyName(26, "aa_05.gif");
            this.imageListMain.Images.SetKeyName(27, "帮助.gif");
            this.imageListMain.Images.SetKeyName(28, "访问浩莲网站.gif");
            this.imageListMain.Images.SetKeyName(29, "进货.gif");
            // 
            // toolStrip
            // 
            this.toolStrip.AutoSize = false;
            this.toolStrip.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonShowDiagram,
            this.toolStripSeparator17,
            this.toolStripButton下载全部数据,
            this.toolStripSeparator5,
            this.toolStripButton3,
            this.toolStripButton5,
            this.toolStripButton7,
            this.toolStripButton8,
            this.toolStripButton库存分布,
            this.toolStripButton14,
            this.toolStripButton13,
            this.toolStripButton6,
            this.toolStripSeparator21,
            this.toolStripButton9,
            this.toolStripButton12,
            this.toolStripButton10,
            this.toolStripButton4,
            this.toolStripButton11,
            this.toolStripSeparator9,
            this.toolStripButtonWebSite,
            this.toolStripButton2,
            this.toolStripSeparator13,
            this.toolStripButton1,
            this.toolStripSeparator10,
            this.toolStripButtonStaffRecord,
            this.toolStripSeparator11,
            this.toolStripButtonRecommendInfo,
            this.toolStripSeparator12,
            this.toolStripButtonShowMenu,
            this.toolStripButtonWLDWSFKDetail,
            this.toolStripButton库存预警,
            this.toolStripButtonDeadlineAlert});
            this.toolStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.toolStrip.Location = new System.Drawing.Point(0, 25);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new System.Drawing.Size(1014, 31);
            this.toolStrip.TabIndex = 6;
            this.toolStrip.Text = "toolStrip1";
            this.toolStrip.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolStrip_ItemClicked);
            this.toolStrip.MouseEnter += new System.EventHandler(this.toolStrip_MouseEnter);
            this.toolStrip.MouseMove += new System.Windows.Forms.MouseEventHandler(this.toolStrip_MouseMove);
            // 
            // toolStripButtonShowDiagram
            // 
            this.toolStripButtonShowDiagram.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonShowDiagram.Image")));
            this.toolStripButtonShowDiagram.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonShowDiagram.Name = "toolStripButtonShowDiagram";
            this.toolStripButtonShowDiagram.Size = new System.Drawing.Size(60, 28);
            this.toolStripButtonShowDiagram.Text = "导航";
            this.toolStripButtonShowDiagram.ToolTipText = "业务导航页";
            this.toolStripButtonShowDiagram.Click += new System.EventHandler(this.toolStripButtonShowDiagram_Click);
            // 
            // toolStripSeparator17
            // 
            this.toolStripSeparator17.Name = "toolStripSeparator17";
            this.toolStripSeparator17.Size = new System.Drawing.Size(6, 31);
            // 
            // toolStripButton下载全部数据
            // 
            this.toolStripButton下载全部数据.BackColor = System.Drawing.Color.Lavender;
            this.toolStripButton下载全部数据.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton下载全部数据.Image")));
            this.toolStripButton下载全部数据.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton下载全部数据.Name = "toolStripButton下载全部数据";
            this.toolStripButton下载全部数据.Size = new System.Drawing.Size(108, 28);
            this.toolStripButton下载全部数据.Text = "下载全部数据";
            this.toolStripButton下载全部数据.Click += new System.EventHandler(this.toolStripButton下载全部数据_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 31);
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton3.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton3.Image")));
            this.toolStripButton3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Size = new System.Drawing.Size(28, 28);
            this.toolStripButton3.Text = "toolStripButton3";
            this.toolStripButton3.ToolTipText = "进货";
            this.toolStripButton3.Visible = false;
            this.toolStripButton3.Click += new System.EventHandler(this.toolStripButton3_Click);
            this.toolStripButton3.Paint += new System.Windows.Forms.PaintEventHandler(this.toolStripButton3_Paint);
            // 
            // toolStripButton5
            // 
            this.toolStripButton5.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton5.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton5.Image")));
            this.toolStripButton5.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton5.Name = "toolStripButton5";
            this.toolStripButton5.Size = new System.Drawing.Size(28, 28);
            this.toolStripButton5.Text = "toolStripButton5";
            this.toolStripButton5.ToolTipText = "销售";
            this.toolStripButton5.Visible = false;
            this.toolStripButton5.Click += new System.EventHandler(this.toolStripButton5_Click);
            this.toolStripButton5.Paint += new System.Windows.Forms.PaintEventHandler(this.toolStripButton5_Paint);
            // 
            // toolStripButton7
            // 
            this.toolStripButton7.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton7.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton7.Image")));
            this.toolStripButton7.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton7.Name = "toolStripButton7";
            this.toolStripButton7.Size = new System.Drawing.Size(28, 28);
            this.toolStripButton7.Text = "toolStripButton7";
            this.toolStripButton7.ToolTipText = "商品库存";
            this.toolStripButton7.Visible = false;
            this.toolStripButton7.Click += new System.EventHandler(this.toolStripButton7_Click);
            this.toolStripButton7.Paint += new System.Windows.Forms.PaintEventHandler(this.toolStripButton7_Paint);
            // 
            // toolStripButton8
            // 
            this.toolStripButton8.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton8.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton8.Image")));
            this.toolStripButton8.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton8.Name = "toolStripButton8";
            this.toolStripButton8.Size = new System.Drawing.Size(28, 28);
            this.toolStripButton8.Text = "toolStripButton8";
            this.toolStripButton8.ToolTipText = "POS日报";
            this.toolStripButton8.Visible = false;
            this.toolStripButton8.Click += new System.EventHandler(this.toolStripButton8_Click);
            this.toolStripButton8.Paint += new System.Windows.Forms.PaintEventHandler(this.toolStripButton8_Paint);
            // 
            // toolStripButton库存分布
            // 
            this.toolStripButton库存分布.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton库存分布.Image")));
            this.toolStripButton库存分布.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton库存分布.Name = "toolStripButton库存分布";
            this.toolStripButton库存分布.Size = new System.Drawing.Size(84, 28);
            this.toolStripButton库存分布.Text = "库存分布";
            this.toolStripButton库存分布.ToolTipText = "库存分布";
            this.toolStripButton库存分布.Click += new System.EventHandler(this.toolStripButton7_Click);
            this.toolStripButton库存分布.Paint += new System.Windows.Forms.PaintEventHandler(this.toolStripButton7_Paint);
            // 
            // toolStripButton14
            // 
            this.toolStripButton14.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton14.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton14.Image")));
            this.toolStripButton14.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton14.Name = "toolStripButton14";
            this.toolStripButton14.Size = new System.Drawing.Size(28, 28);
            this.toolStripButton14.Text = "toolStripButton5";
            this.toolStripButton14.ToolTipText = "销售";
            this.toolStripButton14.Visible = false;
            this.toolStripButton14.Click += new System.EventHandler(this.toolStripButton5_Click);
            this.toolStripButton14.Paint += new System.Windows.Forms.PaintEventHandler(this.toolStripButton5_Paint);
            // 
            // toolStripButton13
            // 
            this.toolStripButton13.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton13.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton13.Image")));
            this.toolStripButton13.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton13.Name = "toolStripButton13";
            this.toolStripButton13.Size = new System.Drawing.Size(28, 28);
            this.toolStripButton13.Text = "toolStripButton3";
            this.toolStripButton13.ToolTipText = "进货";
            this.toolStripButton13.Visible = false;
            this.toolStripButton13.Click += new System.EventHandler(this.toolStripButton3_Click);
            this.toolStripButton13.Paint += new System.Windows.Forms.PaintEventHandler(this.toolStripButton3_Paint);
            // 
            // toolStripButton6
            // 
            this.toolStripButton6.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton6.Image")));
            this.toolStripButton6.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton6.Name = "toolStripButton6";
            this.toolStripButton6.Size = new System.Drawing.Size(96, 28);
            this.toolStripButton6.Text = "关于生财宝";
            this.toolStripButton6.ToolTipText = "关于生财宝";
            this.toolStripButton6.Visible = false;
            this.toolStripButton6.Click += new System.EventHandler(this.toolStripButton6_Click_1);
            // 
            // toolStripSeparator21
            // 
            this.toolStripSeparator21.AutoSize = false;
            this.toolStripSeparator21.Name = "toolStripSeparator21";
            this.toolStripSeparator21.Size = new System.Drawing.Size(20, 31);
            this.toolStripSeparator21.Visible = false;
            // 
            // toolStripButton9
            // 
            this.toolStripButton9.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton9.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton9.Image")));
            this.toolStripButton9.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton9.Name = "toolStripButton9";
            this.toolStripButton9.Size = new System.Drawing.Size(28, 28);
            this.toolStripButton9.Text = "toolStripButton9";
            this.toolStripButton9.ToolTipText = "付应付货款";
            this.toolStripButton9.Visible = false;
            this.toolStripButton9.Click += new System.EventHandler(this.toolStripButton9_Click);
            this.toolStripButton9.Paint += new System.Windows.Forms.PaintEventHandler(this.toolStripButton9_Paint);
            // 
            // toolStripButton12
            // 
            this.toolStripButton12.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton12.Image")));
            this.toolStripButton12.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton12.Name = "toolStripButton12";
            this.toolStripButton12.Size = new System.Drawing.Size(84, 28);
            this.toolStripButton12.Text = "视屏教学";
            this.toolStripButton12.ToolTipText = "视屏教学中心";
            this.toolStripButton12.Click += new System.EventHandler(this.帮助ToolStripMenuItem1_Click);
            this.toolStripButton12.Paint += new System.Windows.Forms.PaintEventHandler(this.toolStripButton12_Paint);
            // 
            // toolStripButton10
            // 
            this.toolStripButton10.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton10.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton10.Image")));
            this.toolStripButton10.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton10.Name = "toolStripButton10";
            this.toolStripButton10.Size = new System.Drawing.Size(28, 28);
            this.toolStripButton10.Text = "toolStripButton10";
            this.toolStripButton10.ToolTipText = "收应收货款";
            this.toolStripButton10.Visible = false;
            this.toolStripButton10.Click += new System.EventHandler(this.toolStripButton10_Click);
            this.toolStripButton10.Paint += new System.Windows.Forms.PaintEventHandler(this.toolStripButton10_Paint);
            // 
            // toolStripButton4
            // 
            this.toolStripButton4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton4.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton4.Image")));
            this.toolStripButton4.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton4.Name = "toolStripButton4";
            this.toolStripButton4.Size = new System.Drawing.Size(28, 28);
            this.toolStripButton4.Text = "转账";
            this.toolStripButton4.Visible = false;
            this.toolStripButton4.Click += new System.EventHandler(this.toolStripButton4_Click_1);
            this.toolStripButton4.Paint += new System.Windows.Forms.PaintEventHandler(this.toolStripButton4_Paint_1);
            // 
            // toolStripButton11
            // 
            this.toolStripButton11.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton11.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton11.Image")));
            this.toolStripButton11.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton11.Name = "toolStripButton11";
            this.toolStripButton11.Size = new System.Drawing.Size(28, 28);
            this.toolStripButton11.Text = "toolStripButton11";
            this.toolStripButton11.ToolTipText = "资金账户汇总表";
            this.toolStripButton11.Visible = false;
            this.toolStripButton11.Click += new System.EventHandler(this.toolStripButton11_Click);
            this.toolStripButton11.Paint += new System.Windows.Forms.PaintEventHandler(this.toolStripButton11_Paint);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(6, 31);
            this.toolStripSeparator9.Visible = false;
            // 
            // toolStripButtonWebSite
            // 
            this.toolStripButtonWebSite.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonWebSite.Image")));
            this.toolStripButtonWebSite.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonWebSite.Name = "toolStripButtonWebSite";
            this.toolStripButtonWebSite.Size = new System.Drawing.Size(60, 28);
            this.toolStripButtonWebSite.Text = "官网";
            this.toolStripButtonWebSite.ToolTipText = "访问生财宝网站";
            this.toolStripButtonWebSite.Click += new System.EventHandler(this.访问浩莲主页ToolStripMenuItem_Click);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton2.Image")));
            this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new System.Drawing.Size(60, 28);
            this.toolStripButton2.Text = "论坛";
            this.toolStripButton2.ToolTipText = "进入生财宝论坛";
            this.toolStripButton2.Click += new System.EventHandler(this.用户反馈意见ToolStripMenuItem_Click);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            this.toolStripSeparator13.Size = new System.Drawing.Size(6, 31);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(161, 28);
            this.toolStripButton1.Text = "客服在线聊/员工在线聊";
            this.toolStripButton1.ToolTipText = "与客服或其它员工在线聊";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.BackColor = System.Drawing.Color.Red;
            this.toolStripSeparator10.ForeColor = System.Drawing.Color.Red;
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(6, 31);
            // 
            // toolStripButtonStaffRecord
            // 
            this.toolStripButtonStaffRecord.BackColor = System.Drawing.SystemColors.Control;
            this.toolStripButtonStaffRecord.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonStaffRecord.Image")));
            this.toolStripButtonStaffRecord.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonStaffRecord.Name = "toolStripButtonStaffRecord";
            this.toolStripButtonStaffRecord.Size = new System.Drawing.Size(84, 28);
            this.toolStripButtonStaffRecord.Text = "操作日志";
            this.toolStripButtonStaffRecord.ToolTipText = "员工操作日志";
            this.toolStripButtonStaffRecord.Click += new System.EventHandler(this.toolStripButtonStaffRecord_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(6, 31);
            // 
            // toolStripButtonRecommendInfo
            // 
            this.toolStripButtonRecommendInfo.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonRecommendInfo.Image")));
            this.toolStripButtonRecommendInfo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonRecommendInfo.Name = "toolStripButtonRecommendInfo";
            this.toolStripButtonRecommendInfo.Size = new System.Drawing.Size(108, 28);
            this.toolStripButtonRecommendInfo.Text = "近期优惠活动";
            this.toolStripButtonRecommendInfo.Visible = false;
            this.toolStripButtonRecommendInfo.Click += new System.EventHandler(this.toolStripButtonRecommendInfo_Click);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new System.Drawing.Size(6, 31);
            this.toolStripSeparator12.Visible = false;
            // 
            // toolStripButtonShowMenu
            // 
            this.toolStripButtonShowMenu.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(213)))), ((int)(((byte)(153)))));
            this.toolStripButtonShowMenu.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonShowMenu.Image")));
            this.toolStripButtonShowMenu.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonShowMenu.Name = "toolStripButtonShowMenu";
            this.toolStripButtonShowMenu.Size = new System.Drawing.Size(96, 28);
            this.toolStripButtonShowMenu.Text = "隐藏主菜单";
            this.toolStripButtonShowMenu.Visible = false;
            this.toolStripButtonShowMenu.Click += new System.EventHandler(this.toolStripButtonShowMenu_Click);
            // 
            // toolStripButtonWLDWSFKDetail
            // 
            this.toolStripButtonWLDWSFKDetail.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonWLDWSFKDetail.Image")));
            this.toolStripButtonWLDWSFKDetail.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonWLDWSFKDetail.Name = "toolStripButtonWLDWSFKDetail";
            this.toolStripButtonWLDWSFKDetail.Size = new System.Drawing.Size(156, 28);
            this.toolStripButtonWLDWSFKDetail.Text = "往来单位收付款明细表";
            this.toolStripButtonWLDWSFKDetail.Visible = false;
            this.toolStripButtonWLDWSFKDetail.Click += new System.EventHandler(this.toolStripButtonWLDWSFKDetail_Click);
            // 
            // toolStripButton库存预警
            // 
            this.toolStripButton库存预警.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton库存预警.Image")));
            this.toolStripButton库存预警.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton库存预警.Name = "toolStripButton库存预警";
            this.toolStripButton库存预警.Size = new System.Drawing.Size(84, 28);
            this.toolStripButton库存预警.Text = "库存预警";
            this.toolStripButton库存预警.Click += new System.EventHandler(this.toolStripButton库存预警_Click);
            // 
            // toolStripButtonDeadlineAlert
            // 
            this.toolStripButtonDeadlineAlert.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonDeadlineAlert.Image")));
            this.toolStripButtonDeadlineAlert.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonDeadlineAlert.Name = "toolStripButtonDeadlineAlert";
            this.toolStripButtonDeadlineAlert.Size = new System.Drawing.Size(108, 28);
            this.toolStripButtonDeadlineAlert.Text = "商品过期预警";
            this.toolStripButtonDeadlineAlert.Click += new System.EventHandler(this.toolStripButtonDeadlineAlert_Click);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.商品管理ToolStripMenuItem,
            this.资金管理ToolStripMenuItem,
            this.会员管理ToolStripMenuItem,
            this.新报表体验ToolStripMenuItem,
            this.手机短信ToolStripMenuItem,
            this.文件ToolStripMenuItem,
            this.开通高级服务ToolStripMenuItem,
            this.帮助ToolStripMenuItem,
            this.记事ToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1014, 25);
            this.menuStrip1.TabIndex = 7;
            this.menuStrip1.Text = "menuStrip1";
            this.menuStrip1.MenuDeactivate += new System.EventHandler(this.menuStrip1_MenuDeactivate);
            this.menuStrip1.Leave += new System.EventHandler(this.menuStrip1_Leave);
            this.menuStrip1.MouseLeave += new System.EventHandler(this.menuStrip1_MouseLeave);
            // 
            // 商品管理ToolStripMenuItem
            // 
            this.商品管理ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.商品进货ToolStripMenuItem,
            this.销售管理ToolStripMenuItem,
            this.商品库存IToolStripMenuItem,
            this.库存ToolStripMenuItem,
            this.toolStripSeparator7,
            this.库存明细账ToolStripMenuItem,
            this.全能进销存ToolStripMenuItem,
            this.商品调价零售价ToolStripMenuItem,
            this.商品合并ToolStripMenuItem});
            this.商品管理ToolStripMenuItem.Name = "商品管理ToolStripMenuItem";
            this.商品管理ToolStripMenuItem.Size = new System.Drawing.Size(68, 21);
            this.商品管理ToolStripMenuItem.Text = "商品管理";
            // 
            // 商品进货ToolStripMenuItem
            // 
            this.商品进货ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.进货订货ToolStripMenuItem,
            this.进货ToolStripMenuItem});
            this.商品进货ToolStripMenuItem.Name = "商品进货ToolStripMenuItem";
            this.商品进货ToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.商品进货ToolStripMenuItem.Text = "进货管理";
            this.商品进货ToolStripMenuItem.Click += new System.EventHandler(this.商品进货ToolStripMenuItem_Click);
            // 
            // 进货订货ToolStripMenuItem
            // 
            this.进货订货ToolStripMenuItem.Name = "进货订货ToolStripMenuItem";
            this.进货订货ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.进货订货ToolStripMenuItem.Text = "进货订货";
            this.进货订货ToolStripMenuItem.Click += new System.EventHandler(this.进货订货ToolStripMenuItem_Click);
            // 
            // 进货ToolStripMenuItem
            // 
            this.进货ToolStripMenuItem.Name = "进货ToolStripMenuItem";
            this.进货ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.进货ToolStripMenuItem.Text = "进货";
            this.进货ToolStripMenuItem.Click += new System.EventHandler(this.进货ToolStripMenuItem_Click);
            // 
            // 销售管理ToolStripMenuItem
            // 
            this.销售管理ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.销售订货ToolStripMenuItem,
            this.商品销售ToolStripMenuItem,
            this.toolStripMenuItem39,
            this.pOS销售单管理ToolStripMenuItem,
            this.pOS结营业款管理ToolStripMenuItem});
            this.销售管理ToolStripMenuItem.Name = "销售管理ToolStripMenuItem";
            this.销售管理ToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.销售管理ToolStripMenuItem.Text = "销售管理";
            // 
            // 销售订货ToolStripMenuItem
            // 
            this.销售订货ToolStripMenuItem.Name = "销售订货ToolStripMenuItem";
            this.销售订货ToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.销售订货ToolStripMenuItem.Text = "销售订货";
            this.销售订货ToolStripMenuItem.Click += new System.EventHandler(this.销售订货ToolStripMenuItem_Click);
            // 
            // 商品销售ToolStripMenuItem
            // 
            this.商品销售ToolStripMenuItem.Name = "商品销售ToolStripMenuItem";
            this.商品销售ToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.商品销售ToolStripMenuItem.Text = "销售";
            this.商品销售ToolStripMenuItem.Click += new System.EventHandler(this.商品销售ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem39
            // 
            this.toolStripMenuItem39.Name = "toolStripMenuItem39";
            this.toolStripMenuItem39.Size = new System.Drawing.Size(169, 6);
            // 
            // pOS销售单管理ToolStripMenuItem
            // 
            this.pOS销售单管理ToolStripMenuItem.Name = "pOS销售单管理ToolStripMenuItem";
            this.pOS销售单管理ToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.pOS销售单管理ToolStripMenuItem.Text = "POS销售单管理";
            this.pOS销售单管理ToolStripMenuItem.Click += new System.EventHandler(this.pOS销售单管理ToolStripMenuItem_Click);
            // 
            // pOS结营业款管理ToolStripMenuItem
            // 
            this.pOS结营业款管理ToolStripMenuItem.Name = "pOS结营业款管理ToolStripMenuItem";
            this.pOS结营业款管理ToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.pOS结营业款管理ToolStripMenuItem.Text = "POS结营业款管理";
            this.pOS结营业款管理ToolStripMenuItem.Click += new System.EventHandler(this.pOS结营业款管理ToolStripMenuItem_Click);
            // 
            // 商品库存IToolStripMenuItem
            // 
            this.商品库存IToolStripMenuItem.Name = "商品库存IToolStripMenuItem";
            this.商品库存IToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.商品库存IToolStripMenuItem.Text = "库存";
            this.商品库存IToolStripMenuItem.Click += new System.EventHandler(this.商品库存IToolStripMenuItem_Click);
            // 
            // 库存ToolStripMenuItem
            // 
            this.库存ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.商品调拨ToolStripMenuItem,
            this.领用ToolStripMenuItem,
            this.toolStripMenuItem43,
            this.借货ToolStripMenuItem,
            this.toolStripMenuItem44,
            this.商品变幻ToolStripMenuItem,
            this.toolStripMenuItem45,
            this.盘点ToolStripMenuItem,
            this.库存商品盈亏ToolStripMenuItem,
            this.toolStripMenuItem46,
            this.序列号串号查询ToolStripMenuItem,
            this.库存预警ToolStripMenuItem,
            this.商品过期预警ToolStripMenuItem,
            this.调节库存分布ToolStripMenuItem});
            this.库存ToolStripMenuItem.Name = "库存ToolStripMenuItem";
            this.库存ToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.库存ToolStripMenuItem.Text = "库存管理";
            // 
            // 商品调拨ToolStripMenuItem
            // 
            this.商品调拨ToolStripMenuItem.Name = "商品调拨ToolStripMenuItem";
            this.商品调拨ToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.商品调拨ToolStripMenuItem.Text = "调拨";
            this.商品调拨ToolStripMenuItem.Click += new System.EventHandler(this.商品调拨ToolStripMenuItem_Click);
            // 
            // 领用ToolStripMenuItem
            // 
            this.领用ToolStripMenuItem.Name = "领用ToolStripMenuItem";
            this.领用ToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.领用ToolStripMenuItem.Text = "领用";
            this.领用ToolStripMenuItem.Click += new System.EventHandler(this.领用ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem43
            // 
            this.toolStripMenuItem43.Name = "toolStripMenuItem43";
            this.toolStripMenuItem43.Size = new System.Drawing.Size(162, 6);
            // 
            // 借货ToolStripMenuItem
            // 
            this.借货ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.商品借入ToolStripMenuItem,
            this.商品还出ToolStripMenuItem,
            this.商品借出ToolStripMenuItem,
            this.商品还入ToolStripMenuItem,
            this.toolStripMenuItem18});
            this.借货ToolStripMenuItem.Name = "借货ToolStripMenuItem";
            this.借货ToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.借货ToolStripMenuItem.Text = "借货";
            this.借货ToolStripMenuItem.Click += new System.EventHandler(this.借货ToolStripMenuItem_Click);
            // 
            // 商品借入ToolStripMenuItem
            // 
            this.商品借入ToolStripMenuItem.Name = "商品借入ToolStripMenuItem";
            this.商品借入ToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            this.商品借入ToolStripMenuItem.Text = "商品借入/还出";
            this.商品借入ToolStripMenuItem.Click += new System.EventHandler(this.商品借入ToolStripMenuItem_Click);
            // 
            // 商品还出ToolStripMenuItem
            // 
            this.商品还出ToolStripMenuItem.Name = "商品还出ToolStripMenuItem";
            this.商品还出ToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            this.商品还出ToolStripMenuItem.Text = "查看商品还出单";
            this.商品还出ToolStripMenuItem.Click += new System.EventHandler(this.商品还出ToolStripMenuItem_Click);
            // 
            // 商品借出ToolStripMenuItem
            // 
            this.商品借出ToolStripMenuItem.Name = "商品借出ToolStripMenuItem";
            this.商品借出ToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            this.商品借出ToolStripMenuItem.Text = "商品借出/还入";
            this.商品借出ToolStripMenuItem.Click += new System.EventHandler(this.商品借出ToolStripMenuItem_Click);
            // 
            // 商品还入ToolStripMenuItem
            // 
            this.商品还入ToolStripMenuItem.Name = "商品还入ToolStripMenuItem";
            this.商品还入ToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            this.商品还入ToolStripMenuItem.Text = "查看商品还入单";
            this.商品还入ToolStripMenuItem.Click += new System.EventHandler(this.商品还入ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem18
            // 
            this.toolStripMenuItem18.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.根据供货商查看ToolStripMenuItem1,
            this.根据商品查看ToolStripMenuItem3});
            this.toolStripMenuItem18.Name = "toolStripMenuItem18";
            this.toolStripMenuItem18.Size = new System.Drawing.Size(196, 22);
            this.toolStripMenuItem18.Text = "商品借入借出信息汇总";
            this.toolStripMenuItem18.Click += new System.EventHandler(this.toolStripMenuItem18_Click_1);
            // 
            // 根据供货商查看ToolStripMenuItem1
            // 
            this.根据供货商查看ToolStripMenuItem1.Name = "根据供货商查看ToolStripMenuItem1";
            this.根据供货商查看ToolStripMenuItem1.Size = new System.Drawing.Size(172, 22);
            this.根据供货商查看ToolStripMenuItem1.Text = "根据往来单位查看";
            this.根据供货商查看ToolStripMenuItem1.Click += new System.EventHandler(this.根据供货商查看ToolStripMenuItem1_Click);
            // 
            // 根据商品查看ToolStripMenuItem3
            // 
            this.根据商品查看ToolStripMenuItem3.Name = "根据商品查看ToolStripMenuItem3";
            this.根据商品查看ToolStripMenuItem3.Size = new System.Drawing.Size(172, 22);
            this.根据商品查看ToolStripMenuItem3.Text = "根据商品查看";
            this.根据商品查看ToolStripMenuItem3.Click += new System.EventHandler(this.根据商品查看ToolStripMenuItem3_Click);
            // 
            // toolStripMenuItem44
            // 
            this.toolStripMenuItem44.Name = "toolStripMenuItem44";
            this.toolStripMenuItem44.Size = new System.Drawing.Size(162, 6);
            // 
            // 商品变幻ToolStripMenuItem
            // 
            this.商品变幻ToolStripMenuItem.Name = "商品变幻ToolStripMenuItem";
            this.商品变幻ToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.商品变幻ToolStripMenuItem.Text = "变幻";
            this.商品变幻ToolStripMenuItem.Click += new System.EventHandler(this.商品变幻ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem45
            // 
            this.toolStripMenuItem45.Name = "toolStripMenuItem45";
            this.toolStripMenuItem45.Size = new System.Drawing.Size(162, 6);
            // 
            // 盘点ToolStripMenuItem
            // 
            this.盘点ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.商品盘点开门盘点ToolStripMenuItem,
            this.商品盘点关门盘点ToolStripMenuItem});
            this.盘点ToolStripMenuItem.Name = "盘点ToolStripMenuItem";
            this.盘点ToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.盘点ToolStripMenuItem.Text = "盘点";
            // 
            // 商品盘点开门盘点ToolStripMenuItem
            // 
            this.商品盘点开门盘点ToolStripMenuItem.Name = "商品盘点开门盘点ToolStripMenuItem";
            this.商品盘点开门盘点ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.商品盘点开门盘点ToolStripMenuItem.Text = "开门盘点";
            this.商品盘点开门盘点ToolStripMenuItem.Click += new System.EventHandler(this.商品盘点开门盘点ToolStripMenuItem_Click);
            // 
            // 商品盘点关门盘点ToolStripMenuItem
            // 
            this.商品盘点关门盘点ToolStripMenuItem.Name = "商品盘点关门盘点ToolStripMenuItem";
            this.商品盘点关门盘点ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.商品盘点关门盘点ToolStripMenuItem.Text = "关门盘点";
            this.商品盘点关门盘点ToolStripMenuItem.Click += new System.EventHandler(this.商品盘点关门盘点ToolStripMenuItem_Click);
            // 
            // 库存商品盈亏ToolStripMenuItem
            // 
            this.库存商品盈亏ToolStripMenuItem.Name = "库存商品盈亏ToolStripMenuItem";
            this.库存商品盈亏ToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.库存商品盈亏ToolStripMenuItem.Text = "报盈亏";
            this.库存商品盈亏ToolStripMenuItem.Click += new System.EventHandler(this.库存商品盈亏ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem46
            // 
            this.toolStripMenuItem46.Name = "toolStripMenuItem46";
            this.toolStripMenuItem46.Size = new System.Drawing.Size(162, 6);
            // 
            // 序列号串号查询ToolStripMenuItem
            // 
            this.序列号串号查询ToolStripMenuItem.Name = "序列号串号查询ToolStripMenuItem";
            this.序列号串号查询ToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.序列号串号查询ToolStripMenuItem.Text = "序列号/串号查询";
            this.序列号串号查询ToolStripMenuItem.Click += new System.EventHandler(this.序列号串号查询ToolStripMenuItem_Click);
            // 
            // 库存预警ToolStripMenuItem
            // 
            this.库存预警ToolStripMenuItem.Name = "库存预警ToolStripMenuItem";
            this.库存预警ToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.库存预警ToolStripMenuItem.Text = "库存预警";
            this.库存预警ToolStripMenuItem.Click += new System.EventHandler(this.库存预警ToolStripMenuItem_Click);
            this.库存预警ToolStripMenuItem.EnabledChanged += new System.EventHandler(this.库存预警ToolStripMenuItem_EnabledChanged);
            // 
            // 商品过期预警ToolStripMenuItem
            // 
            this.商品过期预警ToolStripMenuItem.Name = "商品过期预警ToolStripMenuItem";
            this.商品过期预警ToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.商品过期预警ToolStripMenuItem.Text = "商品过期预警";
            this.商品过期预警ToolStripMenuItem.Click += new System.EventHandler(this.商品过期预警ToolStripMenuItem_Click);
            this.商品过期预警ToolStripMenuItem.EnabledChanged += new System.EventHandler(this.商品过期预警ToolStripMenuItem_EnabledChanged);
            // 
            // 调节库存分布ToolStripMenuItem
            // 
            this.调节库存分布ToolStripMenuItem.Name = "调节库存分布ToolStripMenuItem";
            this.调节库存分布ToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.调节库存分布ToolStripMenuItem.Text = "调节库存分布";
            this.调节库存分布ToolStripMenuItem.Click += new System.EventHandler(this.调节库存分布ToolStripMenuItem_Click);
            this.调节库存分布ToolStripMenuItem.EnabledChanged += new System.EventHandler(this.调节库存分布ToolStripMenuItem_EnabledChanged);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(181, 6);
            // 
            // 库存明细账ToolStripMenuItem
            // 
            this.库存明细账ToolStripMenuItem.Name = "库存明细账ToolStripMenuItem";
            this.库存明细账ToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.库存明细账ToolStripMenuItem.Text = "库存明细账";
            this.库存明细账ToolStripMenuItem.Click += new System.EventHandler(this.库存明细账ToolStripMenuItem_Click);
            // 
            // 全能进销存ToolStripMenuItem
            // 
            this.全能进销存ToolStripMenuItem.Name = "全能进销存ToolStripMenuItem";
            this.全能进销存ToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.全能进销存ToolStripMenuItem.Text = "全能进销存";
            this.全能进销存ToolStripMenuItem.Click += new System.EventHandler(this.全能进销存ToolStripMenuItem_Click);
            // 
            // 商品调价零售价ToolStripMenuItem
            // 
            this.商品调价零售价ToolStripMenuItem.Name = "商品调价零售价ToolStripMenuItem";
            this.商品调价零售价ToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.商品调价零售价ToolStripMenuItem.Text = "商品调价（零售价）";
            this.商品调价零售价ToolStripMenuItem.Click += new System.EventHandler(this.商品调价零售价ToolStripMenuItem_Click);
            // 
            // 商品合并ToolStripMenuItem
            // 
            this.商品合并ToolStripMenuItem.Name = "商品合并ToolStripMenuItem";
            this.商品合并ToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.商品合并ToolStripMenuItem.Text = "商品合并";
            this.商品合并ToolStripMenuItem.Click += new System.EventHandler(this.商品合并ToolStripMenuItem_Click);
            // 
            // 资金管理ToolStripMenuItem
            // 
            this.资金管理ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.收款ToolStripMenuItem,
            this.付款ToolStripMenuItem,
            this.toolStripMenuItem1,
            this.借款ToolStripMenuItem,
            this.toolStripSeparator4,
            this.资金账户明细账ToolStripMenuItem});
            this.资金管理ToolStripMenuItem.Name = "资金管理ToolStripMenuItem";
            this.资金管理ToolStripMenuItem.Size = new System.Drawing.Size(68, 21);
            this.资金管理ToolStripMenuItem.Text = "资金管理";
            // 
            // 收款ToolStripMenuItem
            // 
            this.收款ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.应收款收款ToolStripMenuItem,
            this.免除未收售货款ToolStripMenuItem,
            this.toolStripMenuItem3,
            this.toolStripSeparator14,
            this.非经营性收入ToolStripMenuItem});
            this.收款ToolStripMenuItem.Name = "收款ToolStripMenuItem";
            this.收款ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.收款ToolStripMenuItem.Text = "收款";
            // 
            // 应收款收款ToolStripMenuItem
            // 
            this.应收款收款ToolStripMenuItem.Name = "应收款收款ToolStripMenuItem";
            this.应收款收款ToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.应收款收款ToolStripMenuItem.Text = "收 未收售货款";
            this.应收款收款ToolStripMenuItem.Click += new System.EventHandler(this.应收款收款ToolStripMenuItem_Click);
            // 
            // 免除未收售货款ToolStripMenuItem
            // 
            this.免除未收售货款ToolStripMenuItem.Name = "免除未收售货款ToolStripMenuItem";
            this.免除未收售货款ToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.免除未收售货款ToolStripMenuItem.Text = "免除 未收售货款";
            this.免除未收售货款ToolStripMenuItem.Click += new System.EventHandler(this.免除未收售货款ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(164, 22);
            this.toolStripMenuItem3.Text = "未收货款明细账";
            this.toolStripMenuItem3.Click += new System.EventHandler(this.toolStripMenuItem3_Click);
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            this.toolStripSeparator14.Size = new System.Drawing.Size(161, 6);
            // 
            // 非经营性收入ToolStripMenuItem
            // 
            this.非经营性收入ToolStripMenuItem.Name = "非经营性收入ToolStripMenuItem";
            this.非经营性收入ToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.非经营性收入ToolStripMenuItem.Text = "收 一般收款";
            this.非经营性收入ToolStripMenuItem.Click += new System.EventHandler(this.非经营性收入ToolStripMenuItem_Click);
            // 
            // 付款ToolStripMenuItem
            // 
            this.付款ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.支付应付款ToolStripMenuItem,
            this.免除未付进货款ToolStripMenuItem,
            this.toolStripMenuItem4,
            this.toolStripSeparator15,
            this.一般付款ToolStripMenuItem,
            this.toolStripSeparator16,
            this.摊销付款ToolStripMenuItem});
            this.付款ToolStripMenuItem.Name = "付款ToolStripMenuItem";
            this.付款ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.付款ToolStripMenuItem.Text = "付款";
            // 
            // 支付应付款ToolStripMenuItem
            // 
            this.支付应付款ToolStripMenuItem.Name = "支付应付款ToolStripMenuItem";
            this.支付应付款ToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.支付应付款ToolStripMenuItem.Text = "付 未付进货款";
            this.支付应付款ToolStripMenuItem.Click += new System.EventHandler(this.支付应付款ToolStripMenuItem_Click);
            // 
            // 免除未付进货款ToolStripMenuItem
            // 
            this.免除未付进货款ToolStripMenuItem.Name = "免除未付进货款ToolStripMenuItem";
            this.免除未付进货款ToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.免除未付进货款ToolStripMenuItem.Text = "免除 未付进货款";
            this.免除未付进货款ToolStripMenuItem.Click += new System.EventHandler(this.免除未付进货款ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(164, 22);
            this.toolStripMenuItem4.Text = "未付货款明细账";
            this.toolStripMenuItem4.Click += new System.EventHandler(this.toolStripMenuItem4_Click);
            // 
            // toolStripSeparator15
            // 
            this.toolStripSeparator15.Name = "toolStripSeparator15";
            this.toolStripSeparator15.Size = new System.Drawing.Size(161, 6);
            // 
            // 一般付款ToolStripMenuItem
            // 
            this.一般付款ToolStripMenuItem.Name = "一般付款ToolStripMenuItem";
            this.一般付款ToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.一般付款ToolStripMenuItem.Text = "付 一般付款";
            this.一般付款ToolStripMenuItem.Click += new System.EventHandler(this.一般付款ToolStripMenuItem_Click);
            // 
            // toolStripSeparator16
            // 
            this.toolStripSeparator16.Name = "toolStripSeparator16";
            this.toolStripSeparator16.Size = new System.Drawing.Size(161, 6);
            // 
            // 摊销付款ToolStripMenuItem
            // 
            this.摊销付款ToolStripMenuItem.Name = "摊销付款ToolStripMenuItem";
            this.摊销付款ToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.摊销付款ToolStripMenuItem.Text = "付 摊销付款";
            this.摊销付款ToolStripMenuItem.Click += new System.EventHandler(this.摊销付款ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(136, 22);
            this.toolStripMenuItem1.Text = "转账";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // 借款ToolStripMenuItem
            // 
            this.借款ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.资金借出ToolStripMenuItem,
            this.资金借出ToolStripMenuItem1,
            this.免除资金拆借债务ToolStripMenuItem,
            this.toolStripMenuItem40,
            this.资金往来明细账ToolStripMenuItem});
            this.借款ToolStripMenuItem.Name = "借款ToolStripMenuItem";
            this.借款ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.借款ToolStripMenuItem.Text = "借款";
            // 
            // 资金借出ToolStripMenuItem
            // 
            this.资金借出ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.借入资金ToolStripMenuItem1,
            this.还出资金ToolStripMenuItem1});
            this.资金借出ToolStripMenuItem.Name = "资金借出ToolStripMenuItem";
            this.资金借出ToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.资金借出ToolStripMenuItem.Text = "资金借入/还出";
            // 
            // 借入资金ToolStripMenuItem1
            // 
            this.借入资金ToolStripMenuItem1.Name = "借入资金ToolStripMenuItem1";
            this.借入资金ToolStripMenuItem1.Size = new System.Drawing.Size(124, 22);
            this.借入资金ToolStripMenuItem1.Text = "借入资金";
            this.借入资金ToolStripMenuItem1.Click += new System.EventHandler(this.借入资金ToolStripMenuItem1_Click);
            // 
            // 还出资金ToolStripMenuItem1
            // 
            this.还出资金ToolStripMenuItem1.Name = "还出资金ToolStripMenuItem1";
            this.还出资金ToolStripMenuItem1.Size = new System.Drawing.Size(124, 22);
            this.还出资金ToolStripMenuItem1.Text = "还出资金";
            this.还出资金ToolStripMenuItem1.Click += new System.EventHandler(this.还出资金ToolStripMenuItem1_Click);
            // 
            // 资金借出ToolStripMenuItem1
            // 
            this.资金借出ToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.借出资金ToolStripMenuItem1,
            this.还入资金ToolStripMenuItem1});
            this.资金借出ToolStripMenuItem1.Name = "资金借出ToolStripMenuItem1";
            this.资金借出ToolStripMenuItem1.Size = new System.Drawing.Size(172, 22);
            this.资金借出ToolStripMenuItem1.Text = "资金借出/还入";
            // 
            // 借出资金ToolStripMenuItem1
            // 
            this.借出资金ToolStripMenuItem1.Name = "借出资金ToolStripMenuItem1";
            this.借出资金ToolStripMenuItem1.Size = new System.Drawing.Size(124, 22);
            this.借出资金ToolStripMenuItem1.Text = "借出资金";
            this.借出资金ToolStripMenuItem1.Click += new System.EventHandler(this.借出资金ToolStripMenuItem1_Click);
            // 
            // 还入资金ToolStripMenuItem1
            // 
            this.还入资金ToolStripMenuItem1.Name = "还入资金ToolStripMenuItem1";
            this.还入资金ToolStripMenuItem1.Size = new System.Drawing.Size(124, 22);
            this.还入资金ToolStripMenuItem1.Text = "还入资金";
            this.还入资金ToolStripMenuItem1.Click += new System.EventHandler(this.还入资金ToolStripMenuItem1_Click);
            // 
            // 免除资金拆借债务ToolStripMenuItem
            // 
            this.免除资金拆借债务ToolStripMenuItem.Name = "免除资金拆借债务ToolStripMenuItem";
            this.免除资金拆借债务ToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.免除资金拆借债务ToolStripMenuItem.Text = "免除资金拆借债务";
            this.免除资金拆借债务ToolStripMenuItem.Click += new System.EventHandler(this.免除资金拆借债务ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem40
            // 
            this.toolStripMenuItem40.Name = "toolStripMenuItem40";
            this.toolStripMenuItem40.Size = new System.Drawing.Size(169, 6);
            // 
            // 资金往来明细账ToolStripMenuItem
            // 
            this.资金往来明细账ToolStripMenuItem.Name = "资金往来明细账ToolStripMenuItem";
            this.资金往来明细账ToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.资金往来明细账ToolStripMenuItem.Text = "资金拆借明细账";
            this.资金往来明细账ToolStripMenuItem.Click += new System.EventHandler(this.资金往来明细账ToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(133, 6);
            // 
            // 资金账户明细账ToolStripMenuItem
            // 
            this.资金账户明细账ToolStripMenuItem.Name = "资金账户明细账ToolStripMenuItem";
            this.资金账户明细账ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.资金账户明细账ToolStripMenuItem.Text = "资金明细账";
            this.资金账户明细账ToolStripMenuItem.Click += new System.EventHandler(this.资金账户明细账ToolStripMenuItem_Click);
            // 
            // 会员管理ToolStripMenuItem
            // 
            this.会员管理ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.设置会员规则ToolStripMenuItem,
            this.toolStripMenuItem36,
            this.会员基本信息ToolStripMenuItem,
            this.toolStripMenuItem29,
            this.积分管理ToolStripMenuItem,
            this.派发赠品ToolStripMenuItem,
            this.toolStripMenuItem31,
            this.会员卡储值管理ToolStripMenuItem,
            this.toolStripSeparator29,
            this.会员手机短信群发ToolStripMenuItem,
            this.会员生日ToolStripMenuItem,
            this.会员生日祝福短信ToolStripMenuItem});
            this.会员管理ToolStripMenuItem.Name = "会员管理ToolStripMenuItem";
            this.会员管理ToolStripMenuItem.Size = new System.Drawing.Size(68, 21);
            this.会员管理ToolStripMenuItem.Text = "会员管理";
            // 
            // 设置会员规则ToolStripMenuItem
            // 
            this.设置会员规则ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.会员管理基本参数设置ToolStripMenuItem,
            this.设置积分比率ToolStripMenuItem,
            this.设置会员等级ToolStripMenuItem,
            this.设置商品会员价ToolStripMenuItem,
            this.设置赠品ToolStripMenuItem});
            this.设置会员规则ToolStripMenuItem.Name = "设置会员规则ToolStripMenuItem";
            this.设置会员规则ToolStripMenuItem.Size = new System.Drawing.Size(189, 22);
            this.设置会员规则ToolStripMenuItem.Text = "设置会员规则";
            // 
            // 会员管理基本参数设置ToolStripMenuItem
            // 
            this.会员管理基本参数设置ToolStripMenuItem.Name = "会员管理基本参数设置ToolStripMenuItem";
            this.会员管理基本参数设置ToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            this.会员管理基本参数设置ToolStripMenuItem.Text = "会员管理基本参数设置";
            this.会员管理基本参数设置ToolStripMenuItem.Click += new System.EventHandler(this.会员管理基本参数设置ToolStripMenuItem_Click);
            // 
            // 设置积分比率ToolStripMenuItem
            // 
            this.设置积分比率ToolStripMenuItem.Name = "设置积分比率ToolStripMenuItem";
            this.设置积分比率ToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            this.设置积分比率ToolStripMenuItem.Text = "设置积分比率";
            this.设置积分比率ToolStripMenuItem.Click += new System.EventHandler(this.设置积分比率ToolStripMenuItem_Click);
            // 
            // 设置会员等级ToolStripMenuItem
            // 
            this.设置会员等级ToolStripMenuItem.Name = "设置会员等级ToolStripMenuItem";
            this.设置会员等级ToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            this.设置会员等级ToolStripMenuItem.Text = "设置会员等级";
            this.设置会员等级ToolStripMenuItem.Click += new System.EventHandler(this.设置会员等级ToolStripMenuItem_Click);
            // 
            // 设置商品会员价ToolStripMenuItem
            // 
            this.设置商品会员价ToolStripMenuItem.Name = "设置商品会员价ToolStripMenuItem";
            this.设置商品会员价ToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            this.设置商品会员价ToolStripMenuItem.Text = "设置商品会员价";
            this.设置商品会员价ToolStripMenuItem.Click += new System.EventHandler(this.设置商品会员价ToolStripMenuItem_Click);
            // 
            // 设置赠品ToolStripMenuItem
            // 
            this.设置赠品ToolStripMenuItem.Name = "设置赠品ToolStripMenuItem";
            this.设置赠品ToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            this.设置赠品ToolStripMenuItem.Text = "设置赠品";
            this.设置赠品ToolStripMenuItem.Click += new System.EventHandler(this.设置赠品ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem36
            // 
            this.toolStripMenuItem36.Name = "toolStripMenuItem36";
            this.toolStripMenuItem36.Size = new System.Drawing.Size(186, 6);
            // 
            // 会员基本信息ToolStripMenuItem
            // 
            this.会员基本信息ToolStripMenuItem.Name = "会员基本信息ToolStripMenuItem";
            this.会员基本信息ToolStripMenuItem.Size = new System.Drawing.Size(189, 22);
            this.会员基本信息ToolStripMenuItem.Text = "会员信息/会员卡管理";
            this.会员基本信息ToolStripMenuItem.Click += new System.EventHandler(this.会员基本信息ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem29
            // 
            this.toolStripMenuItem29.Name = "toolStripMenuItem29";
            this.toolStripMenuItem29.Size = new System.Drawing.Size(186, 6);
            // 
            // 积分管理ToolStripMenuItem
            // 
            this.积分管理ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.赠送积分ToolStripMenuItem1,
            this.扣除积分ToolStripMenuItem,
            this.toolStripSeparator8,
            this.会员积分明细账ToolStripMenuItem});
            this.积分管理ToolStripMenuItem.Name = "积分管理ToolStripMenuItem";
            this.积分管理ToolStripMenuItem.Size = new System.Drawing.Size(189, 22);
            this.积分管理ToolStripMenuItem.Text = "积分管理";
            // 
            // 赠送积分ToolStripMenuItem1
            // 
            this.赠送积分ToolStripMenuItem1.Name = "赠送积分ToolStripMenuItem1";
            this.赠送积分ToolStripMenuItem1.Size = new System.Drawing.Size(160, 22);
            this.赠送积分ToolStripMenuItem1.Text = "赠送积分";
            this.赠送积分ToolStripMenuItem1.Click += new System.EventHandler(this.赠送积分ToolStripMenuItem_Click);
            // 
            // 扣除积分ToolStripMenuItem
            // 
            this.扣除积分ToolStripMenuItem.Name = "扣除积分ToolStripMenuItem";
            this.扣除积分ToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.扣除积分ToolStripMenuItem.Text = "扣除积分";
            this.扣除积分ToolStripMenuItem.Click += new System.EventHandler(this.扣除积分ToolStripMenuItem_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(157, 6);
            // 
            // 会员积分明细账ToolStripMenuItem
            // 
            this.会员积分明细账ToolStripMenuItem.Name = "会员积分明细账ToolStripMenuItem";
            this.会员积分明细账ToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.会员积分明细账ToolStripMenuItem.Text = "会员积分明细账";
            this.会员积分明细账ToolStripMenuItem.Click += new System.EventHandler(this.会员积分明细账ToolStripMenuItem_Click);
            // 
            // 派发赠品ToolStripMenuItem
            // 
            this.派发赠品ToolStripMenuItem.Name = "派发赠品ToolStripMenuItem";
            this.派发赠品ToolStripMenuItem.Size = new System.Drawing.Size(189, 22);
            this.派发赠品ToolStripMenuItem.Text = "派发赠品";
            this.派发赠品ToolStripMenuItem.Click += new System.EventHandler(this.派发赠品ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem31
            // 
            this.toolStripMenuItem31.Name = "toolStripMenuItem31";
            this.toolStripMenuItem31.Size = new System.Drawing.Size(186, 6);
            // 
            // 会员卡储值管理ToolStripMenuItem
            // 
            this.会员卡储值管理ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.会员卡充值ToolStripMenuItem,
            this.会员卡储值明细账ToolStripMenuItem,
            this.设置会员卡消费密码ToolStripMenuItem,
            this.清除会员卡消费密码ToolStripMenuItem});
            this.会员卡储值管理ToolStripMenuItem.Name = "会员卡储值管理ToolStripMenuItem";
            this.会员卡储值管理ToolStripMenuItem.Size = new System.Drawing.Size(189, 22);
            this.会员卡储值管理ToolStripMenuItem.Text = "会员卡储值管理";
            // 
            // 会员卡充值ToolStripMenuItem
            // 
            this.会员卡充值ToolStripMenuItem.Name = "会员卡充值ToolStripMenuItem";
            this.会员卡充值ToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.会员卡充值ToolStripMenuItem.Text = "会员卡充值";
            this.会员卡充值ToolStripMenuItem.Click += new System.EventHandler(this.会员卡充值ToolStripMenuItem_Click);
            // 
            // 会员卡储值明细账ToolStripMenuItem
            // 
            this.会员卡储值明细账ToolStripMenuItem.Name = "会员卡储值明细账ToolStripMenuItem";
            this.会员卡储值明细账ToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.会员卡储值明细账ToolStripMenuItem.Text = "会员卡储值明细账";
            this.会员卡储值明细账ToolStripMenuItem.Click += new System.EventHandler(this.会员卡储值明细账ToolStripMenuItem_Click);
            // 
            // 设置会员卡消费密码ToolStripMenuItem
            // 
            this.设置会员卡消费密码ToolStripMenuItem.Name = "设置会员卡消费密码ToolStripMenuItem";
            this.设置会员卡消费密码ToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.设置会员卡消费密码ToolStripMenuItem.Text = "设置会员卡消费密码";
            this.设置会员卡消费密码ToolStripMenuItem.Click += new System.EventHandler(this.设置会员卡消费密码ToolStripMenuItem_Click);
            // 
            // 清除会员卡消费密码ToolStripMenuItem
            // 
            this.清除会员卡消费密码ToolStripMenuItem.Name = "清除会员卡消费密码ToolStripMenuItem";
            this.清除会员卡消费密码ToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.清除会员卡消费密码ToolStripMenuItem.Text = "清除会员卡消费密码";
            this.清除会员卡消费密码ToolStripMenuItem.Click += new System.EventHandler(this.清除会员卡消费密码ToolStripMenuItem_Click);
            // 
            // toolStripSeparator29
            // 
            this.toolStripSeparator29.Name = "toolStripSeparator29";
            this.toolStripSeparator29.Size = new System.Drawing.Size(186, 6);
            // 
            // 会员手机短信群发ToolStripMenuItem
            // 
            this.会员手机短信群发ToolStripMenuItem.Name = "会员手机短信群发ToolStripMenuItem";
            this.会员手机短信群发ToolStripMenuItem.Size = new System.Drawing.Size(189, 22);
            this.会员手机短信群发ToolStripMenuItem.Text = "会员手机短信群发";
            this.会员手机短信群发ToolStripMenuItem.Click += new System.EventHandler(this.会员手机短信群发ToolStripMenuItem_Click);
            // 
            // 会员生日ToolStripMenuItem
            // 
            this.会员生日ToolStripMenuItem.Name = "会员生日ToolStripMenuItem";
            this.会员生日ToolStripMenuItem.Size = new System.Drawing.Size(189, 22);
            this.会员生日ToolStripMenuItem.Text = "会员生日提醒";
            this.会员生日ToolStripMenuItem.Click += new System.EventHandler(this.会员生日ToolStripMenuItem_Click);
            // 
            // 会员生日祝福短信ToolStripMenuItem
            // 
            this.会员生日祝福短信ToolStripMenuItem.Name = "会员生日祝福短信ToolStripMenuItem";
            this.会员生日祝福短信ToolStripMenuItem.Size = new System.Drawing.Size(189, 22);
            this.会员生日祝福短信ToolStripMenuItem.Text = "会员生日祝福短信";
            this.会员生日祝福短信ToolStripMenuItem.Click += new System.EventHandler(this.会员生日祝福短信ToolStripMenuItem_Click);
            // 
            // 新报表体验ToolStripMenuItem
            // 
            this.新报表体验ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.进货报表ToolStripMenuItem,
            this.销售报表ToolStripMenuItem,
            this.库存报表ToolStripMenuItem1,
            this.资金报表ToolStripMenuItem1,
            this.会员报表ToolStripMenuItem1,
            this.pOS报表ToolStripMenuItem,
            this.经营状况流水账ToolStripMenuItem,
            this.toolStripMenuItem47,
            this.安装手机版报表中心ToolStripMenuItem});
            this.新报表体验ToolStripMenuItem.Name = "新报表体验ToolStripMenuItem";
            this.新报表体验ToolStripMenuItem.Size = new System.Drawing.Size(44, 21);
            this.新报表体验ToolStripMenuItem.Text = "报表";
            this.新报表体验ToolStripMenuItem.Click += new System.EventHandler(this.新报表体验ToolStripMenuItem_Click);
            // 
            // 进货报表ToolStripMenuItem
            // 
            this.进货报表ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.供货商供货汇总表ToolStripMenuItem,
            this.供货商供货明细表ToolStripMenuItem,
            this.toolStripMenuItem24,
            this.商品进货汇总表ToolStripMenuItem,
            this.商品进货明细表ToolStripMenuItem,
            this.商品类别进货表ToolStripMenuItem,
            this.toolStripMenuItem25,
            this.员工进货汇总表ToolStripMenuItem,
            this.员工进货明细表ToolStripMenuItem,
            this.toolStripMenuItem26,
            this.进货年报表ToolStripMenuItem,
            this.进货未付单据列表ToolStripMenuItem,
            this.进货订货未到表ToolStripMenuItem});
            this.进货报表ToolStripMenuItem.Name = "进货报表ToolStripMenuItem";
            this.进货报表ToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.进货报表ToolStripMenuItem.Text = "进货报表";
            this.进货报表ToolStripMenuItem.Click += new System.EventHandler(this.进货报表ToolStripMenuItem_Click);
            // 
            // 供货商供货汇总表ToolStripMenuItem
            // 
            this.供货商供货汇总表ToolStripMenuItem.Name = "供货商供货汇总表ToolStripMenuItem";
            this.供货商供货汇总表ToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.供货商供货汇总表ToolStripMenuItem.Text = "供货商供货汇总表";
            this.供货商供货汇总表ToolStripMenuItem.Click += new System.EventHandler(this.供货商供货汇总表ToolStripMenuItem_Click);
            // 
            // 供货商供货明细表ToolStripMenuItem
            // 
            this.供货商供货明细表ToolStripMenuItem.Name = "供货商供货明细表ToolStripMenuItem";
            this.供货商供货明细表ToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.供货商供货明细表ToolStripMenuItem.Text = "供货商供货明细表";
            this.供货商供货明细表ToolStripMenuItem.Click += new System.EventHandler(this.供货商供货明细表ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem24
            // 
            this.toolStripMenuItem24.Name = "toolStripMenuItem24";
            this.toolStripMenuItem24.Size = new System.Drawing.Size(181, 6);
            // 
            // 商品进货汇总表ToolStripMenuItem
            // 
            this.商品进货汇总表ToolStripMenuItem.Name = "商品进货汇总表ToolStripMenuItem";
            this.商品进货汇总表ToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.商品进货汇总表ToolStripMenuItem.Text = "商品进货汇总表";
            this.商品进货汇总表ToolStripMenuItem.Click += new System.EventHandler(this.商品进货汇总表ToolStripMenuItem_Click);
            // 
            // 商品进货明细表ToolStripMenuItem
            // 
            this.商品进货明细表ToolStripMenuItem.Name = "商品进货明细表ToolStripMenuItem";
            this.商品进货明细表ToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.商品进货明细表ToolStripMenuItem.Text = "商品进货明细表";
            this.商品进货明细表ToolStripMenuItem.Click += new System.EventHandler(this.商品进货明细表ToolStripMenuItem_Click);
            // 
            // 商品类别进货表ToolStripMenuItem
            // 
            this.商品类别进货表ToolStripMenuItem.Name = "商品类别进货表ToolStripMenuItem";
            this.商品类别进货表ToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.商品类别进货表ToolStripMenuItem.Text = "商品类别进货汇总表";
            this.商品类别进货表ToolStripMenuItem.Click += new System.EventHandler(this.商品类别进货表ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem25
            // 
            this.toolStripMenuItem25.Name = "toolStripMenuItem25";
            this.toolStripMenuItem25.Size = new System.Drawing.Size(181, 6);
            // 
            // 员工进货汇总表ToolStripMenuItem
            // 
            this.员工进货汇总表ToolStripMenuItem.Name = "员工进货汇总表ToolStripMenuItem";
            this.员工进货汇总表ToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.员工进货汇总表ToolStripMenuItem.Text = "员工进货汇总表";
            this.员工进货汇总表ToolStripMenuItem.Click += new System.EventHandler(this.员工进货汇总表ToolStripMenuItem_Click);
            // 
            // 员工进货明细表ToolStripMenuItem
            // 
            this.员工进货明细表ToolStripMenuItem.Name = "员工进货明细表ToolStripMenuItem";
            this.员工进货明细表ToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.员工进货明细表ToolStripMenuItem.Text = "员工进货明细表";
            this.员工进货明细表ToolStripMenuItem.Click += new System.EventHandler(this.员工进货明细表ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem26
            // 
            this.toolStripMenuItem26.Name = "toolStripMenuItem26";
            this.toolStripMenuItem26.Size = new System.Drawing.Size(181, 6);
            // 
            // 进货年报表ToolStripMenuItem
            // 
            this.进货年报表ToolStripMenuItem.Name = "进货年报表ToolStripMenuItem";
            this.进货年报表ToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.进货年报表ToolStripMenuItem.Text = "进货年报表";
            this.进货年报表ToolStripMenuItem.Click += new System.EventHandler(this.进货年报表ToolStripMenuItem_Click);
            // 
            // 进货未付单据列表ToolStripMenuItem
            // 
            this.进货未付单据列表ToolStripMenuItem.Name = "进货未付单据列表ToolStripMenuItem";
            this.进货未付单据列表ToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.进货未付单据列表ToolStripMenuItem.Text = "进货单列表";
            this.进货未付单据列表ToolStripMenuItem.Click += new System.EventHandler(this.Report进货单据列表ToolStripMenuItem_Click);
            // 
            // 进货订货未到表ToolStripMenuItem
            // 
            this.进货订货未到表ToolStripMenuItem.Name = "进货订货未到表ToolStripMenuItem";
            this.进货订货未到表ToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.进货订货未到表ToolStripMenuItem.Text = "进货订货未到表";
            this.进货订货未到表ToolStripMenuItem.Click += new System.EventHandler(this.进货订货未到表ToolStripMenuItem_Click);
            // 
            // 销售报表ToolStripMenuItem
            // 
            this.销售报表ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.客户销售汇总表ToolStripMenuItem,
            this.客户销售明细表ToolStripMenuItem,
            this.toolStripMenuItem17,
            this.商品销售汇总表ToolStripMenuItem,
            this.商品销售明细表ToolStripMenuItem,
            this.商品类别销售表ToolStripMenuItem,
            this.toolStripMenuItem19,
            this.员工业绩汇总表ToolStripMenuItem,
            this.员工业绩明细表ToolStripMenuItem,
            this.员工商品销售统计表ToolStripMenuItem,
            this.toolStripMenuItem20,
            this.仓库销售汇总表ToolStripMenuItem,
            this.仓库销售明细表ToolStripMenuItem,
            this.店铺仓库商品销售统计表ToolStripMenuItem,
            this.toolStripMenuItem21,
            this.销售毛利汇总表ToolStripMenuItem,
            this.销售毛利明细表ToolStripMenuItem,
            this.销售按单毛利表ToolStripMenuItem,
            this.toolStripMenuItem22,
            this.销售年报表ToolStripMenuItem,
            this.销售单列表ToolStripMenuItem,
            this.toolStripMenuItem23,
            this.客户销售分析ToolStripMenuItem,
            this.商品销售分析ToolStripMenuItem,
            this.toolStripMenuItem35,
            this.销售货品折扣汇总表ToolStripMenuItem,
            this.销售货品折扣明细表ToolStripMenuItem,
            this.销售订货未发表ToolStripMenuItem});
            this.销售报表ToolStripMenuItem.Name = "销售报表ToolStripMenuItem";
            this.销售报表ToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.销售报表ToolStripMenuItem.Text = "销售报表";
            // 
            // 客户销售汇总表ToolStripMenuItem
            // 
            this.客户销售汇总表ToolStripMenuItem.Name = "客户销售汇总表ToolStripMenuItem";
            this.客户销售汇总表ToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
            this.客户销售汇总表ToolStripMenuItem.Text = "客户销售汇总表";
            this.客户销售汇总表ToolStripMenuItem.Click += new System.EventHandler(this.客户销售汇总表ToolStripMenuItem_Click);
            // 
            // 客户销售明细表ToolStripMenuItem
            // 
            this.客户销售明细表ToolStripMenuItem.Name = "客户销售明细表ToolStripMenuItem";
            this.客户销售明细表ToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
            this.客户销售明细表ToolStripMenuItem.Text = "客户销售明细表";
            this.客户销售明细表ToolStripMenuItem.Click += new System.EventHandler(this.客户销售明细表ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem17
            // 
            this.toolStripMenuItem17.Name = "toolStripMenuItem17";
            this.toolStripMenuItem17.Size = new System.Drawing.Size(210, 6);
            // 
            // 商品销售汇总表ToolStripMenuItem
            // 
            this.商品销售汇总表ToolStripMenuItem.Name = "商品销售汇总表ToolStripMenuItem";
            this.商品销售汇总表ToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
            this.商品销售汇总表ToolStripMenuItem.Text = "商品销售汇总表";
            this.商品销售汇总表ToolStripMenuItem.Click += new System.EventHandler(this.商品销售汇总表ToolStripMenuItem_Click);
            // 
            // 商品销售明细表ToolStripMenuItem
            // 
            this.商品销售明细表ToolStripMenuItem.Name = "商品销售明细表ToolStripMenuItem";
            this.商品销售明细表ToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
            this.商品销售明细表ToolStripMenuItem.Text = "商品销售明细表";
            this.商品销售明细表ToolStripMenuItem.Click += new System.EventHandler(this.商品销售明细表ToolStripMenuItem_Click);
            // 
            // 商品类别销售表ToolStripMenuItem
            // 
            this.商品类别销售表ToolStripMenuItem.Name = "商品类别销售表ToolStripMenuItem";
            this.商品类别销售表ToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
            this.商品类别销售表ToolStripMenuItem.Text = "商品类别销售汇总表";
            this.商品类别销售表ToolStripMenuItem.Click += new System.EventHandler(this.商品类别销售表ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem19
            // 
            this.toolStripMenuItem19.Name = "toolStripMenuItem19";
            this.toolStripMenuItem19.Size = new System.Drawing.Size(210, 6);
            // 
            // 员工业绩汇总表ToolStripMenuItem
            // 
            this.员工业绩汇总表ToolStripMenuItem.Name = "员工业绩汇总表ToolStripMenuItem";
            this.员工业绩汇总表ToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
            this.员工业绩汇总表ToolStripMenuItem.Text = "员工业绩汇总表";
            this.员工业绩汇总表ToolStripMenuItem.Click += new System.EventHandler(this.员工业绩汇总表ToolStripMenuItem_Click);
            // 
            // 员工业绩明细表ToolStripMenuItem
            // 
            this.员工业绩明细表ToolStripMenuItem.Name = "员工业绩明细表ToolStripMenuItem";
            this.员工业绩明细表ToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
            this.员工业绩明细表ToolStripMenuItem.Text = "员工业绩明细表";
            this.员工业绩明细表ToolStripMenuItem.Click += new System.EventHandler(this.员工业绩明细表ToolStripMenuItem_Click);
            // 
            // 员工商品销售统计表ToolStripMenuItem
            // 
            this.员工商品销售统计表ToolStripMenuItem.Name = "员工商品销售统计表ToolStripMenuItem";
            this.员工商品销售统计表ToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
            this.员工商品销售统计表ToolStripMenuItem.Text = "员工商品销售统计表";
            this.员工商品销售统计表ToolStripMenuItem.Click += new System.EventHandler(this.员工商品销售统计表ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem20
            // 
            this.toolStripMenuItem20.Name = "toolStripMenuItem20";
            this.toolStripMenuItem20.Size = new System.Drawing.Size(210, 6);
            // 
            // 仓库销售汇总表ToolStripMenuItem
            // 
            this.仓库销售汇总表ToolStripMenuItem.Name = "仓库销售汇总表ToolStripMenuItem";
            this.仓库销售汇总表ToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
            this.仓库销售汇总表ToolStripMenuItem.Text = "店铺/仓库销售汇总表";
            this.仓库销售汇总表ToolStripMenuItem.Click += new System.EventHandler(this.仓库销售汇总表ToolStripMenuItem_Click);
            // 
            // 仓库销售明细表ToolStripMenuItem
            // 
            this.仓库销售明细表ToolStripMenuItem.Name = "仓库销售明细表ToolStripMenuItem";
            this.仓库销售明细表ToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
            this.仓库销售明细表ToolStripMenuItem.Text = "店铺/仓库销售明细表";
            this.仓库销售明细表ToolStripMenuItem.Click += new System.EventHandler(this.仓库销售明细表ToolStripMenuItem_Click);
            // 
            // 店铺仓库商品销售统计表ToolStripMenuItem
            // 
            this.店铺仓库商品销售统计表ToolStripMenuItem.Name = "店铺仓库商品销售统计表ToolStripMenuItem";
            this.店铺仓库商品销售统计表ToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
            this.店铺仓库商品销售统计表ToolStripMenuItem.Text = "店铺/仓库商品销售统计表";
            this.店铺仓库商品销售统计表ToolStripMenuItem.Click += new System.EventHandler(this.店铺仓库商品销售统计表ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem21
            // 
            this.toolStripMenuItem21.Name = "toolStripMenuItem21";
            this.toolStripMenuItem21.Size = new System.Drawing.Size(210, 6);
            // 
            // 销售毛利汇总表ToolStripMenuItem
            // 
            this.销售毛利汇总表ToolStripMenuItem.Name = "销售毛利汇总表ToolStripMenuItem";
            this.销售毛利汇总表ToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
            this.销售毛利汇总表ToolStripMenuItem.Text = "销售毛利汇总表";
            this.销售毛利汇总表ToolStripMenuItem.Click += new System.EventHandler(this.销售毛利汇总表ToolStripMenuItem_Click);
            // 
            // 销售毛利明细表ToolStripMenuItem
            // 
            this.销售毛利明细表ToolStripMenuItem.Name = "销售毛利明细表ToolStripMenuItem";
            this.销售毛利明细表ToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
            this.销售毛利明细表ToolStripMenuItem.Text = "销售毛利明细表";
            this.销售毛利明细表ToolStripMenuItem.Click += new System.EventHandler(this.销售毛利明细表ToolStripMenuItem_Click);
            // 
            // 销售按单毛利表ToolStripMenuItem
            // 
            this.销售按单毛利表ToolStripMenuItem.Name = "销售按单毛利表ToolStripMenuItem";
            this.销售按单毛利表ToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
            this.销售按单毛利表ToolStripMenuItem.Text = "销售按单毛利表";
            this.销售按单毛利表ToolStripMenuItem.Click += new System.EventHandler(this.销售按单毛利表ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem22
            // 
            this.toolStripMenuItem22.Name = "toolStripMenuItem22";
            this.toolStripMenuItem22.Size = new System.Drawing.Size(210, 6);
            // 
            // 销售年报表ToolStripMenuItem
            // 
            this.销售年报表ToolStripMenuItem.Name = "销售年报表ToolStripMenuItem";
            this.销售年报表ToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
            this.销售年报表ToolStripMenuItem.Text = "销售年报表";
            this.销售年报表ToolStripMenuItem.Click += new System.EventHandler(this.销售年报表ToolStripMenuItem_Click);
            // 
            // 销售单列表ToolStripMenuItem
            // 
            this.销售单列表ToolStripMenuItem.Name = "销售单列表ToolStripMenuItem";
            this.销售单列表ToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
            this.销售单列表ToolStripMenuItem.Text = "销售单列表";
            this.销售单列表ToolStripMenuItem.Click += new System.EventHandler(this.Report销售单列表ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem23
            // 
            this.toolStripMenuItem23.Name = "toolStripMenuItem23";
            this.toolStripMenuItem23.Size = new System.Drawing.Size(210, 6);
            // 
            // 客户销售分析ToolStripMenuItem
            // 
            this.客户销售分析ToolStripMenuItem.Name = "客户销售分析ToolStripMenuItem";
            this.客户销售分析ToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
            this.客户销售分析ToolStripMenuItem.Text = "客户销售分析表";
            this.客户销售分析ToolStripMenuItem.Click += new System.EventHandler(this.客户销售分析ToolStripMenuItem_Click);
            // 
            // 商品销售分析ToolStripMenuItem
            // 
            this.商品销售分析ToolStripMenuItem.Name = "商品销售分析ToolStripMenuItem";
            this.商品销售分析ToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
            this.商品销售分析ToolStripMenuItem.Text = "商品销售分析表";
            this.商品销售分析ToolStripMenuItem.Click += new System.EventHandler(this.商品销售分析ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem35
            // 
            this.toolStripMenuItem35.Name = "toolStripMenuItem35";
            this.toolStripMenuItem35.Size = new System.Drawing.Size(210, 6);
            // 
            // 销售货品折扣汇总表ToolStripMenuItem
            // 
            this.销售货品折扣汇总表ToolStripMenuItem.Name = "销售货品折扣汇总表ToolStripMenuItem";
            this.销售货品折扣汇总表ToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
            this.销售货品折扣汇总表ToolStripMenuItem.Text = "销售商品折扣汇总表";
            this.销售货品折扣汇总表ToolStripMenuItem.Click += new System.EventHandler(this.销售货品折扣汇总表ToolStripMenuItem_Click);
            // 
            // 销售货品折扣明细表ToolStripMenuItem
            // 
            this.销售货品折扣明细表ToolStripMenuItem.Name = "销售货品折扣明细表ToolStripMenuItem";
            this.销售货品折扣明细表ToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
            this.销售货品折扣明细表ToolStripMenuItem.Text = "销售商品折扣明细表";
            this.销售货品折扣明细表ToolStripMenuItem.Click += new System.EventHandler(this.销售货品折扣明细表ToolStripMenuItem_Click);
            // 
            // 销售订货未发表ToolStripMenuItem
            // 
            this.销售订货未发表ToolStripMenuItem.Name = "销售订货未发表ToolStripMenuItem";
            this.销售订货未发表ToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
            this.销售订货未发表ToolStripMenuItem.Text = "销售订货未发表";
            this.销售订货未发表ToolStripMenuItem.Click += new System.EventHandler(this.销售订货未发表ToolStripMenuItem_Click);
            // 
            // 库存报表ToolStripMenuItem1
            // 
            this.库存报表ToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.库存账汇总表ToolStripMenuItem,
            this.库存账明细表ToolStripMenuItem1,
            this.toolStripMenuItem30,
            this.库存汇总表ToolStripMenuItem,
            this.库存明细表ToolStripMenuItem,
            this.toolStripMenuItem9,
            this.库存数量汇总表ToolStripMenuItem,
            this.库存数量明细表ToolStripMenuItem,
            this.toolStripMenuItem14,
            this.分仓库存报表ToolStripMenuItem,
            this.库存数量分类表ToolStripMenuItem,
            this.toolStripMenuItem12,
            this.商品类别库存表ToolStripMenuItem,
            this.商品货位报表ToolStripMenuItem,
            this.toolStripMenuItem11,
            this.库存预警表ToolStripMenuItem,
            this.toolStripMenuItem16,
            this.调拨汇总表ToolStripMenuItem,
            this.调拨明细表ToolStripMenuItem,
            this.toolStripMenuItem33,
            this.盘点汇总表ToolStripMenuItem,
            this.盘点明细表ToolStripMenuItem,
            this.toolStripMenuItem34,
            this.领用汇总表ToolStripMenuItem,
            this.领用明细表ToolStripMenuItem,
            this.toolStripMenuItem37,
            this.变幻汇总表ToolStripMenuItem,
            this.变幻明细表ToolStripMenuItem});
            this.库存报表ToolStripMenuItem1.Name = "库存报表ToolStripMenuItem1";
            this.库存报表ToolStripMenuItem1.Size = new System.Drawing.Size(184, 22);
            this.库存报表ToolStripMenuItem1.Text = "库存报表";
            // 
            // 库存账汇总表ToolStripMenuItem
            // 
            this.库存账汇总表ToolStripMenuItem.Name = "库存账汇总表ToolStripMenuItem";
            this.库存账汇总表ToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.库存账汇总表ToolStripMenuItem.Text = "库存账汇总表";
            this.库存账汇总表ToolStripMenuItem.Click += new System.EventHandler(this.库存账汇总表ToolStripMenuItem_Click);
            // 
            // 库存账明细表ToolStripMenuItem1
            // 
            this.库存账明细表ToolStripMenuItem1.Name = "库存账明细表ToolStripMenuItem1";
            this.库存账明细表ToolStripMenuItem1.Size = new System.Drawing.Size(184, 22);
            this.库存账明细表ToolStripMenuItem1.Text = "库存账明细表";
            this.库存账明细表ToolStripMenuItem1.Click += new System.EventHandler(this.Report库存账明细表ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem30
            // 
            this.toolStripMenuItem30.Name = "toolStripMenuItem30";
            this.toolStripMenuItem30.Size = new System.Drawing.Size(181, 6);
            // 
            // 库存汇总表ToolStripMenuItem
            // 
            this.库存汇总表ToolStripMenuItem.Name = "库存汇总表ToolStripMenuItem";
            this.库存汇总表ToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.库存汇总表ToolStripMenuItem.Text = "库存汇总表";
            this.库存汇总表ToolStripMenuItem.Click += new System.EventHandler(this.库存汇总表ToolStripMenuItem_Click);
            // 
            // 库存明细表ToolStripMenuItem
            // 
            this.库存明细表ToolStripMenuItem.Name = "库存明细表ToolStripMenuItem";
            this.库存明细表ToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.库存明细表ToolStripMenuItem.Text = "库存明细表";
            this.库存明细表ToolStripMenuItem.Click += new System.EventHandler(this.库存明细表ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem9
            // 
            this.toolStripMenuItem9.Name = "toolStripMenuItem9";
            this.toolStripMenuItem9.Size = new System.Drawing.Size(181, 6);
            // 
            // 库存数量汇总表ToolStripMenuItem
            // 
            this.库存数量汇总表ToolStripMenuItem.Name = "库存数量汇总表ToolStripMenuItem";
            this.库存数量汇总表ToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.库存数量汇总表ToolStripMenuItem.Text = "库存数量汇总表";
            this.库存数量汇总表ToolStripMenuItem.Click += new System.EventHandler(this.库存数量汇总表ToolStripMenuItem_Click);
            // 
            // 库存数量明细表ToolStripMenuItem
            // 
            this.库存数量明细表ToolStripMenuItem.Name = "库存数量明细表ToolStripMenuItem";
            this.库存数量明细表ToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.库存数量明细表ToolStripMenuItem.Text = "库存数量明细表";
            this.库存数量明细表ToolStripMenuItem.Click += new System.EventHandler(this.库存数量明细表ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem14
            // 
            this.toolStripMenuItem14.Name = "toolStripMenuItem14";
            this.toolStripMenuItem14.Size = new System.Drawing.Size(181, 6);
            // 
            // 分仓库存报表ToolStripMenuItem
            // 
            this.分仓库存报表ToolStripMenuItem.Name = "分仓库存报表ToolStripMenuItem";
            this.分仓库存报表ToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.分仓库存报表ToolStripMenuItem.Text = "分仓库存表";
            this.分仓库存报表ToolStripMenuItem.Click += new System.EventHandler(this.分仓库存报表ToolStripMenuItem_Click);
            // 
            // 库存数量分类表ToolStripMenuItem
            // 
            this.库存数量分类表ToolStripMenuItem.Name = "库存数量分类表ToolStripMenuItem";
            this.库存数量分类表ToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.库存数量分类表ToolStripMenuItem.Text = "库存数量分类表";
            this.库存数量分类表ToolStripMenuItem.Click += new System.EventHandler(this.库存数量分类表ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem12
            // 
            this.toolStripMenuItem12.Name = "toolStripMenuItem12";
            this.toolStripMenuItem12.Size = new System.Drawing.Size(181, 6);
            // 
            // 商品类别库存表ToolStripMenuItem
            // 
            this.商品类别库存表ToolStripMenuItem.Name = "商品类别库存表ToolStripMenuItem";
            this.商品类别库存表ToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.商品类别库存表ToolStripMenuItem.Text = "商品类别库存汇总表";
            this.商品类别库存表ToolStripMenuItem.Click += new System.EventHandler(this.商品类别库存表ToolStripMenuItem_Click);
            // 
            // 商品货位报表ToolStripMenuItem
            // 
            this.商品货位报表ToolStripMenuItem.Name = "商品货位报表ToolStripMenuItem";
            this.商品货位报表ToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.商品货位报表ToolStripMenuItem.Text = "商品库存分布";
            this.商品货位报表ToolStripMenuItem.Click += new System.EventHandler(this.商品货位报表ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem11
            // 
            this.toolStripMenuItem11.Name = "toolStripMenuItem11";
            this.toolStripMenuItem11.Size = new System.Drawing.Size(181, 6);
            // 
            // 库存预警表ToolStripMenuItem
            // 
            this.库存预警表ToolStripMenuItem.Name = "库存预警表ToolStripMenuItem";
            this.库存预警表ToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.库存预警表ToolStripMenuItem.Text = "库存预警表";
            this.库存预警表ToolStripMenuItem.Click += new System.EventHandler(this.库存预警表ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem16
            // 
            this.toolStripMenuItem16.Name = "toolStripMenuItem16";
            this.toolStripMenuItem16.Size = new System.Drawing.Size(181, 6);
            // 
            // 调拨汇总表ToolStripMenuItem
            // 
            this.调拨汇总表ToolStripMenuItem.Name = "调拨汇总表ToolStripMenuItem";
            this.调拨汇总表ToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.调拨汇总表ToolStripMenuItem.Text = "调拨汇总表";
            this.调拨汇总表ToolStripMenuItem.Click += new System.EventHandler(this.调拨汇总表ToolStripMenuItem_Click);
            // 
            // 调拨明细表ToolStripMenuItem
            // 
            this.调拨明细表ToolStripMenuItem.Name = "调拨明细表ToolStripMenuItem";
            this.调拨明细表ToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.调拨明细表ToolStripMenuItem.Text = "调拨明细表";
            this.调拨明细表ToolStripMenuItem.Click += new System.EventHandler(this.调拨明细表ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem33
            // 
            this.toolStripMenuItem33.Name = "toolStripMenuItem33";
            this.toolStripMenuItem33.Size = new System.Drawing.Size(181, 6);
            // 
            // 盘点汇总表ToolStripMenuItem
            // 
            this.盘点汇总表ToolStripMenuItem.Name = "盘点汇总表ToolStripMenuItem";
            this.盘点汇总表ToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.盘点汇总表ToolStripMenuItem.Text = "盘点汇总表";
            this.盘点汇总表ToolStripMenuItem.Click += new System.EventHandler(this.盘点汇总表ToolStripMenuItem_Click);
            // 
            // 盘点明细表ToolStripMenuItem
            // 
            this.盘点明细表ToolStripMenuItem.Name = "盘点明细表ToolStripMenuItem";
            this.盘点明细表ToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.盘点明细表ToolStripMenuItem.Text = "盘点明细表";
            this.盘点明细表ToolStripMenuItem.Click += new System.EventHandler(this.盘点明细表ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem34
            // 
            this.toolStripMenuItem34.Name = "toolStripMenuItem34";
            this.toolStripMenuItem34.Size = new System.Drawing.Size(181, 6);
            // 
            // 领用汇总表ToolStripMenuItem
            // 
            this.领用汇总表ToolStripMenuItem.Name = "领用汇总表ToolStripMenuItem";
            this.领用汇总表ToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.领用汇总表ToolStripMenuItem.Text = "领用汇总表";
            this.领用汇总表ToolStripMenuItem.Click += new System.EventHandler(this.领用汇总表ToolStripMenuItem_Click);
            // 
            // 领用明细表ToolStripMenuItem
            // 
            this.领用明细表ToolStripMenuItem.Name = "领用明细表ToolStripMenuItem";
            this.领用明细表ToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.领用明细表ToolStripMenuItem.Text = "领用明细表";
            this.领用明细表ToolStripMenuItem.Click += new System.EventHandler(this.领用明细表ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem37
            // 
            this.toolStripMenuItem37.Name = "toolStripMenuItem37";
            this.toolStripMenuItem37.Size = new System.Drawing.Size(181, 6);
            // 
            // 变幻汇总表ToolStripMenuItem
            // 
            this.变幻汇总表ToolStripMenuItem.Name = "变幻汇总表ToolStripMenuItem";
            this.变幻汇总表ToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.变幻汇总表ToolStripMenuItem.Text = "变幻汇总表";
            this.变幻汇总表ToolStripMenuItem.Click += new System.EventHandler(this.变幻汇总表ToolStripMenuItem_Click);
            // 
            // 变幻明细表ToolStripMenuItem
            // 
            this.变幻明细表ToolStripMenuItem.Name = "变幻明细表ToolStripMenuItem";
            this.变幻明细表ToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.变幻明细表ToolStripMenuItem.Text = "变幻明细表";
            this.变幻明细表ToolStripMenuItem.Click += new System.EventHandler(this.变幻明细表ToolStripMenuItem_Click);
            // 
            // 资金报表ToolStripMenuItem1
            // 
            this.资金报表ToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.现金流汇总表ToolStripMenuItem,
            this.净利润汇总表ToolStripMenuItem,
            this.toolStripSeparator6,
            this.资金账户汇总表ToolStripMenuItem,
            this.资金账户明细表ToolStripMenuItem,
            this.toolStripMenuItem13,
            this.应收款汇总表ToolStripMenuItem,
            this.toolStripMenuItem10,
            this.应付款汇总表ToolStripMenuItem,
            this.toolStripMenuItem2,
            this.应收应付汇总表ToolStripMenuItem,
            this.应收应付明细表ToolStripMenuItem,
            this.应收应付对账单ToolStripMenuItem});
            this.资金报表ToolStripMenuItem1.Name = "资金报表ToolStripMenuItem1";
            this.资金报表ToolStripMenuItem1.Size = new System.Drawing.Size(184, 22);
            this.资金报表ToolStripMenuItem1.Text = "资金报表";
            // 
            // 现金流汇总表ToolStripMenuItem
            // 
            this.现金流汇总表ToolStripMenuItem.Name = "现金流汇总表ToolStripMenuItem";
            this.现金流汇总表ToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.现金流汇总表ToolStripMenuItem.Text = "现金流汇总表";
            this.现金流汇总表ToolStripMenuItem.Click += new System.EventHandler(this.现金流汇总表ToolStripMenuItem_Click);
            // 
            // 净利润汇总表ToolStripMenuItem
            // 
            this.净利润汇总表ToolStripMenuItem.Name = "净利润汇总表ToolStripMenuItem";
            this.净利润汇总表ToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.净利润汇总表ToolStripMenuItem.Text = "净利润汇总表";
            this.净利润汇总表ToolStripMenuItem.Click += new System.EventHandler(this.净利润汇总表ToolStripMenuItem_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(157, 6);
            // 
            // 资金账户汇总表ToolStripMenuItem
            // 
            this.资金账户汇总表ToolStripMenuItem.Name = "资金账户汇总表ToolStripMenuItem";
            this.资金账户汇总表ToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.资金账户汇总表ToolStripMenuItem.Text = "资金账户汇总表";
            this.资金账户汇总表ToolStripMenuItem.Click += new System.EventHandler(this.资金账户汇总表ToolStripMenuItem_Click);
            // 
            // 资金账户明细表ToolStripMenuItem
            // 
            this.资金账户明细表ToolStripMenuItem.Name = "资金账户明细表ToolStripMenuItem";
            this.资金账户明细表ToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.资金账户明细表ToolStripMenuItem.Text = "资金账户明细表";
            this.资金账户明细表ToolStripMenuItem.Click += new System.EventHandler(this.资金账户明细表ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem13
            // 
            this.toolStripMenuItem13.Name = "toolStripMenuItem13";
            this.toolStripMenuItem13.Size = new System.Drawing.Size(157, 6);
            // 
            // 应收款汇总表ToolStripMenuItem
            // 
            this.应收款汇总表ToolStripMenuItem.Name = "应收款汇总表ToolStripMenuItem";
            this.应收款汇总表ToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.应收款汇总表ToolStripMenuItem.Text = "应收款汇总表";
            this.应收款汇总表ToolStripMenuItem.Click += new System.EventHandler(this.应收款汇总表ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem10
            // 
            this.toolStripMenuItem10.Name = "toolStripMenuItem10";
            this.toolStripMenuItem10.Size = new System.Drawing.Size(157, 6);
            // 
            // 应付款汇总表ToolStripMenuItem
            // 
            this.应付款汇总表ToolStripMenuItem.Name = "应付款汇总表ToolStripMenuItem";
            this.应付款汇总表ToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.应付款汇总表ToolStripMenuItem.Text = "应付款汇总表";
            this.应付款汇总表ToolStripMenuItem.Click += new System.EventHandler(this.应付款汇总表ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(157, 6);
            // 
            // 应收应付汇总表ToolStripMenuItem
            // 
            this.应收应付汇总表ToolStripMenuItem.Name = "应收应付汇总表ToolStripMenuItem";
            this.应收应付汇总表ToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.应收应付汇总表ToolStripMenuItem.Text = "应收应付汇总表";
            this.应收应付汇总表ToolStripMenuItem.Click += new System.EventHandler(this.应收应付汇总表ToolStripMenuItem_Click);
            // 
            // 应收应付明细表ToolStripMenuItem
            // 
            this.应收应付明细表ToolStripMenuItem.Name = "应收应付明细表ToolStripMenuItem";
            this.应收应付明细表ToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.应收应付明细表ToolStripMenuItem.Text = "应收应付明细表";
            this.应收应付明细表ToolStripMenuItem.Click += new System.EventHandler(this.应收应付明细表ToolStripMenuItem_Click);
            // 
            // 应收应付对账单ToolStripMenuItem
            // 
            this.应收应付对账单ToolStripMenuItem.Name = "应收应付对账单ToolStripMenuItem";
            this.应收应付对账单ToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.应收应付对账单ToolStripMenuItem.Text = "应收应付对账单";
            this.应收应付对账单ToolStripMenuItem.Click += new System.EventHandler(this.应收应付对账单ToolStripMenuItem_Click);
            // 
            // 会员报表ToolStripMenuItem1
            // 
            this.会员报表ToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.会员积分汇总表ToolStripMenuItem,
            this.会员积分明细表ToolStripMenuItem,
            this.toolStripMenuItem28,
            this.会员赠品汇总表ToolStripMenuItem,
            this.会员赠品明细表ToolStripMenuItem1,
            this.toolStripMenuItem32,
            this.会员储值汇总表ToolStripMenuItem,
            this.会员储值明细表ToolStripMenuItem});
            this.会员报表ToolStripMenuItem1.Name = "会员报表ToolStripMenuItem1";
            this.会员报表ToolStripMenuItem1.Size = new System.Drawing.Size(184, 22);
            this.会员报表ToolStripMenuItem1.Text = "会员报表";
            this.会员报表ToolStripMenuItem1.Click += new System.EventHandler(this.会员报表ToolStripMenuItem1_Click);
            // 
            // 会员积分汇总表ToolStripMenuItem
            // 
            this.会员积分汇总表ToolStripMenuItem.Name = "会员积分汇总表ToolStripMenuItem";
            this.会员积分汇总表ToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.会员积分汇总表ToolStripMenuItem.Text = "会员积分汇总表";
            this.会员积分汇总表ToolStripMenuItem.Click += new System.EventHandler(this.会员积分汇总表ToolStripMenuItem_Click);
            // 
            // 会员积分明细表ToolStripMenuItem
            // 
            this.会员积分明细表ToolStripMenuItem.Name = "会员积分明细表ToolStripMenuItem";
            this.会员积分明细表ToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.会员积分明细表ToolStripMenuItem.Text = "会员积分明细表";
            this.会员积分明细表ToolStripMenuItem.Click += new System.EventHandler(this.会员积分明细表ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem28
            // 
            this.toolStripMenuItem28.Name = "toolStripMenuItem28";
            this.toolStripMenuItem28.Size = new System.Drawing.Size(157, 6);
            // 
            // 会员赠品汇总表ToolStripMenuItem
            // 
            this.会员赠品汇总表ToolStripMenuItem.Name = "会员赠品汇总表ToolStripMenuItem";
            this.会员赠品汇总表ToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.会员赠品汇总表ToolStripMenuItem.Text = "会员赠品汇总表";
            this.会员赠品汇总表ToolStripMenuItem.Click += new System.EventHandler(this.会员赠品汇总表ToolStripMenuItem_Click);
            // 
            // 会员赠品明细表ToolStripMenuItem1
            // 
            this.会员赠品明细表ToolStripMenuItem1.Name = "会员赠品明细表ToolStripMenuItem1";
            this.会员赠品明细表ToolStripMenuItem1.Size = new System.Drawing.Size(160, 22);
            this.会员赠品明细表ToolStripMenuItem1.Text = "会员赠品明细表";
            this.会员赠品明细表ToolStripMenuItem1.Click += new System.EventHandler(this.会员赠品明细表ToolStripMenuItem1_Click);
            // 
            // toolStripMenuItem32
            // 
            this.toolStripMenuItem32.Name = "toolStripMenuItem32";
            this.toolStripMenuItem32.Size = new System.Drawing.Size(157, 6);
            // 
            // 会员储值汇总表ToolStripMenuItem
            // 
            this.会员储值汇总表ToolStripMenuItem.Name = "会员储值汇总表ToolStripMenuItem";
            this.会员储值汇总表ToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.会员储值汇总表ToolStripMenuItem.Text = "会员储值汇总表";
            this.会员储值汇总表ToolStripMenuItem.Click += new System.EventHandler(this.会员储值汇总表ToolStripMenuItem_Click);
            // 
            // 会员储值明细表ToolStripMenuItem
            // 
            this.会员储值明细表ToolStripMenuItem.Name = "会员储值明细表ToolStripMenuItem";
            this.会员储值明细表ToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.会员储值明细表ToolStripMenuItem.Text = "会员储值明细表";
            this.会员储值明细表ToolStripMenuItem.Click += new System.EventHandler(this.会员储值明细表ToolStripMenuItem_Click);
            // 
            // pOS报表ToolStripMenuItem
            // 
            this.pOS报表ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.pOS营业日报表汇总ToolStripMenuItem,
            this.pOS销售明细表ToolStripMenuItem,
            this.pOS销售排行表ToolStripMenuItem,
            this.pOS结算方式汇总表ToolStripMenuItem});
            this.pOS报表ToolStripMenuItem.Name = "pOS报表ToolStripMenuItem";
            this.pOS报表ToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.pOS报表ToolStripMenuItem.Text = "POS报表";
            // 
            // pOS营业日报表汇总ToolStripMenuItem
            // 
            this.pOS营业日报表汇总ToolStripMenuItem.Name = "pOS营业日报表汇总ToolStripMenuItem";
            this.pOS营业日报表汇总ToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.pOS营业日报表汇总ToolStripMenuItem.Text = "POS营业日报汇总表";
            this.pOS营业日报表汇总ToolStripMenuItem.Click += new System.EventHandler(this.pOS营业日报表汇总ToolStripMenuItem_Click);
            // 
            // pOS销售明细表ToolStripMenuItem
            // 
            this.pOS销售明细表ToolStripMenuItem.Name = "pOS销售明细表ToolStripMenuItem";
            this.pOS销售明细表ToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.pOS销售明细表ToolStripMenuItem.Text = "POS营业明细表";
            this.pOS销售明细表ToolStripMenuItem.Click += new System.EventHandler(this.POS销售明细表ToolStripMenuItem_Click);
            // 
            // pOS销售排行表ToolStripMenuItem
            // 
            this.pOS销售排行表ToolStripMenuItem.Name = "pOS销售排行表ToolStripMenuItem";
            this.pOS销售排行表ToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.pOS销售排行表ToolStripMenuItem.Text = "POS销售排行表";
            this.pOS销售排行表ToolStripMenuItem.Click += new System.EventHandler(this.pOS销售排行表ToolStripMenuItem_Click);
            // 
            // pOS结算方式汇总表ToolStripMenuItem
            // 
            this.pOS结算方式汇总表ToolStripMenuItem.Name = "pOS结算方式汇总表ToolStripMenuItem";
            this.pOS结算方式汇总表ToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.pOS结算方式汇总表ToolStripMenuItem.Text = "POS结算方式汇总表";
            this.pOS结算方式汇总表ToolStripMenuItem.Click += new System.EventHandler(this.pOS结算方式汇总表ToolStripMenuItem_Click);
            // 
            // 经营状况流水账ToolStripMenuItem
            // 
            this.经营状况流水账ToolStripMenuItem.Name = "经营状况流水账ToolStripMenuItem";
            this.经营状况流水账ToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.经营状况流水账ToolStripMenuItem.Text = "经营状况流水账";
            this.经营状况流水账ToolStripMenuItem.Click += new System.EventHandler(this.经营状况流水账ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem47
            // 
            this.toolStripMenuItem47.Name = "toolStripMenuItem47";
            this.toolStripMenuItem47.Size = new System.Drawing.Size(181, 6);
            // 
            // 安装手机版报表中心ToolStripMenuItem
            // 
            this.安装手机版报表中心ToolStripMenuItem.Name = "安装手机版报表中心ToolStripMenuItem";
            this.安装手机版报表中心ToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.安装手机版报表中心ToolStripMenuItem.Text = "安装手机版报表中心";
            this.安装手机版报表中心ToolStripMenuItem.Click += new System.EventHandler(this.安装手机版报表中心ToolStripMenuItem_Click);
            // 
            // 手机短信ToolStripMenuItem
            // 
            this.手机短信ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.考勤短信ToolStripMenuItem,
            this.经营状况短信ToolStripMenuItem,
            this.toolStripMenuItem15,
            this.短信费用对账单ToolStripMenuItem,
            this.toolStripMenuItem27,
            this.手机短信发送状态监控ToolStripMenuItem});
            this.手机短信ToolStripMenuItem.Name = "手机短信ToolStripMenuItem";
            this.手机短信ToolStripMenuItem.Size = new System.Drawing.Size(68, 21);
            this.手机短信ToolStripMenuItem.Text = "手机短信";
            this.手机短信ToolStripMenuItem.Click += new System.EventHandler(this.手机短信ToolStripMenuItem_Click);
            // 
            // 考勤短信ToolStripMenuItem
            // 
            this.考勤短信ToolStripMenuItem.Name = "考勤短信ToolStripMenuItem";
            this.考勤短信ToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            this.考勤短信ToolStripMenuItem.Text = "考勤短信";
            this.考勤短信ToolStripMenuItem.Click += new System.EventHandler(this.考勤短信ToolStripMenuItem_Click);
            // 
            // 经营状况短信ToolStripMenuItem
            // 
            this.经营状况短信ToolStripMenuItem.Name = "经营状况短信ToolStripMenuItem";
            this.经营状况短信ToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            this.经营状况短信ToolStripMenuItem.Text = "经营状况短信";
            this.经营状况短信ToolStripMenuItem.Click += new System.EventHandler(this.经营状况短信ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem15
            // 
            this.toolStripMenuItem15.Name = "toolStripMenuItem15";
            this.toolStripMenuItem15.Size = new System.Drawing.Size(193, 6);
            // 
            // 短信费用对账单ToolStripMenuItem
            // 
            this.短信费用对账单ToolStripMenuItem.Name = "短信费用对账单ToolStripMenuItem";
            this.短信费用对账单ToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            this.短信费用对账单ToolStripMenuItem.Text = "短信费用对账单";
            this.短信费用对账单ToolStripMenuItem.Click += new System.EventHandler(this.短信费用对账单ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem27
            // 
            this.toolStripMenuItem27.Name = "toolStripMenuItem27";
            this.toolStripMenuItem27.Size = new System.Drawing.Size(193, 6);
            // 
            // 手机短信发送状态监控ToolStripMenuItem
            // 
            this.手机短信发送状态监控ToolStripMenuItem.Name = "手机短信发送状态监控ToolStripMenuItem";
            this.手机短信发送状态监控ToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            this.手机短信发送状态监控ToolStripMenuItem.Text = "手机短信发送状态监控";
            this.手机短信发送状态监控ToolStripMenuItem.Click += new System.EventHandler(this.手机短信发送状态监控ToolStripMenuItem_Click);
            // 
            // 文件ToolStripMenuItem
            // 
            this.文件ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.基本信息管理ToolStripMenuItem,
            this.初始化ToolStripMenuItem,
            this.toolStripSeparator1,
            this.数据维护ToolStripMenuItem,
            this.数据锁定ToolStripMenuItem,
            this.toolStripMenuItem6,
            this.toolStripSeparator33,
            this.系统参数ToolStripMenuItem,
            this.toolStripMenuItem41,
            this.导入演示数据ToolStripMenuItem,
            this.还原用户数据ToolStripMenuItem,
            this.toolStripMenuItem指定登录电脑分割线,
            this.指定登录电脑ToolStripMenuItem});
            this.文件ToolStripMenuItem.Name = "文件ToolStripMenuItem";
            this.文件ToolStripMenuItem.Size = new System.Drawing.Size(68, 21);
            this.文件ToolStripMenuItem.Text = "系统设置";
            // 
            // 基本信息管理ToolStripMenuItem
            // 
            this.基本信息管理ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.员工基本信息ToolStripMenuItem,
            this.toolStripSeparator2,
            this.店铺基本信息ToolStripMenuItem,
            this.仓库基本信息ToolStripMenuItem,
            this.toolStripSeparator3,
            this.商品基本信息ToolStripMenuItem,
            this.toolStripSeparator19,
            this.资金ToolStripMenuItem,
            this.toolStripSeparator32,
            this.收款机POS顾客结算方式ToolStripMenuItem,
            this.收款机基本信息ToolStripMenuItem,
            this.通知所有收款机POS下载基本信息ToolStripMenuItem,
            this.toolStripSeparator20,
            this.业务往来单位toolStripMenuItem});
            this.基本信息管理ToolStripMenuItem.Name = "基本信息管理ToolStripMenuItem";
            this.基本信息管理ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.基本信息管理ToolStripMenuItem.Text = "基本信息";
            // 
            // 员工基本信息ToolStripMenuItem
            // 
            this.员工基本信息ToolStripMenuItem.Name = "员工基本信息ToolStripMenuItem";
            this.员工基本信息ToolStripMenuItem.Size = new System.Drawing.Size(264, 22);
            this.员工基本信息ToolStripMenuItem.Text = "员工";
            this.员工基本信息ToolStripMenuItem.Click += new System.EventHandler(this.员工基本信息ToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(261, 6);
            // 
            // 店铺基本信息ToolStripMenuItem
            // 
            this.店铺基本信息ToolStripMenuItem.Name = "店铺基本信息ToolStripMenuItem";
            this.店铺基本信息ToolStripMenuItem.Size = new System.Drawing.Size(264, 22);
            this.店铺基本信息ToolStripMenuItem.Text = "店铺";
            this.店铺基本信息ToolStripMenuItem.Click += new System.EventHandler(this.店铺基本信息ToolStripMenuItem_Click);
            // 
            // 仓库基本信息ToolStripMenuItem
            // 
            this.仓库基本信息ToolStripMenuItem.Name = "仓库基本信息ToolStripMenuItem";
            this.仓库基本信息ToolStripMenuItem.Size = new System.Drawing.Size(264, 22);
            this.仓库基本信息ToolStripMenuItem.Text = "仓库";
            this.仓库基本信息ToolStripMenuItem.Click += new System.EventHandler(this.仓库基本信息ToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(261, 6);
            // 
            // 商品基本信息ToolStripMenuItem
            // 
            this.商品基本信息ToolStripMenuItem.Name = "商品基本信息ToolStripMenuItem";
            this.商品基本信息ToolStripMenuItem.Size = new System.Drawing.Size(264, 22);
            this.商品基本信息ToolStripMenuItem.Text = "商品";
            this.商品基本信息ToolStripMenuItem.Click += new System.EventHandler(this.商品基本信息ToolStripMenuItem_Click);
            // 
            // toolStripSeparator19
            // 
            this.toolStripSeparator19.Name = "toolStripSeparator19";
            this.toolStripSeparator19.Size = new System.Drawing.Size(261, 6);
            // 
            // 资金ToolStripMenuItem
            // 
            this.资金ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.资金账户基本信息ToolStripMenuItem,
            this.收入分类信息ToolStripMenuItem,
            this.支出分类信息ToolStripMenuItem});
            this.资金ToolStripMenuItem.Name = "资金ToolStripMenuItem";
            this.资金ToolStripMenuItem.Size = new System.Drawing.Size(264, 22);
            this.资金ToolStripMenuItem.Text = "资金";
            // 
            // 资金账户基本信息ToolStripMenuItem
            // 
            this.资金账户基本信息ToolStripMenuItem.Name = "资金账户基本信息ToolStripMenuItem";
            this.资金账户基本信息ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.资金账户基本信息ToolStripMenuItem.Text = "资金账户信息";
            this.资金账户基本信息ToolStripMenuItem.Click += new System.EventHandler(this.资金账户基本信息ToolStripMenuItem_Click);
            // 
            // 收入分类信息ToolStripMenuItem
            // 
            this.收入分类信息ToolStripMenuItem.Name = "收入分类信息ToolStripMenuItem";
            this.收入分类信息ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.收入分类信息ToolStripMenuItem.Text = "收入分类信息";
            this.收入分类信息ToolStripMenuItem.Click += new System.EventHandler(this.收入分类信息ToolStripMenuItem_Click);
            // 
            // 支出分类信息ToolStripMenuItem
            // 
            this.支出分类信息ToolStripMenuItem.Name = "支出分类信息ToolStripMenuItem";
            this.支出分类信息ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.支出分类信息ToolStripMenuItem.Text = "支出分类信息";
            this.支出分类信息ToolStripMenuItem.Click += new System.EventHandler(this.支出分类信息ToolStripMenuItem_Click);
            // 
            // toolStripSeparator32
            // 
            this.toolStripSeparator32.Name = "toolStripSeparator32";
            this.toolStripSeparator32.Size = new System.Drawing.Size(261, 6);
            // 
            // 收款机POS顾客结算方式ToolStripMenuItem
            // 
            this.收款机POS顾客结算方式ToolStripMenuItem.Name = "收款机POS顾客结算方式ToolStripMenuItem";
            this.收款机POS顾客结算方式ToolStripMenuItem.Size = new System.Drawing.Size(264, 22);
            this.收款机POS顾客结算方式ToolStripMenuItem.Text = "收款机(POS)结算方式";
            this.收款机POS顾客结算方式ToolStripMenuItem.Click += new System.EventHandler(this.收款机POS顾客结算方式ToolStripMenuItem_Click);
            // 
            // 收款机基本信息ToolStripMenuItem
            // 
            this.收款机基本信息ToolStripMenuItem.Name = "收款机基本信息ToolStripMenuItem";
            this.收款机基本信息ToolStripMenuItem.Size = new System.Drawing.Size(264, 22);
            this.收款机基本信息ToolStripMenuItem.Text = "收款机(POS)";
            this.收款机基本信息ToolStripMenuItem.Click += new System.EventHandler(this.收款机基本信息ToolStripMenuItem_Click);
            // 
            // 通知所有收款机POS下载基本信息ToolStripMenuItem
            // 
            this.通知所有收款机POS下载基本信息ToolStripMenuItem.Name = "通知所有收款机POS下载基本信息ToolStripMenuItem";
            this.通知所有收款机POS下载基本信息ToolStripMenuItem.Size = new System.Drawing.Size(264, 22);
            this.通知所有收款机POS下载基本信息ToolStripMenuItem.Text = "通知所有收款机(POS)下载基本信息";
            this.通知所有收款机POS下载基本信息ToolStripMenuItem.Click += new System.EventHandler(this.通知所有收款机POS下载基本信息ToolStripMenuItem_Click);
            // 
            // toolStripSeparator20
            // 
            this.toolStripSeparator20.Name = "toolStripSeparator20";
            this.toolStripSeparator20.Size = new System.Drawing.Size(261, 6);
            // 
            // 业务往来单位toolStripMenuItem
            // 
            this.业务往来单位toolStripMenuItem.Name = "业务往来单位toolStripMenuItem";
            this.业务往来单位toolStripMenuItem.Size = new System.Drawing.Size(264, 22);
            this.业务往来单位toolStripMenuItem.Text = "业务往来单位";
            this.业务往来单位toolStripMenuItem.Click += new System.EventHandler(this.业务往来单位toolStripMenuItem_Click);
            // 
            // 初始化ToolStripMenuItem
            // 
            this.初始化ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.商品库存初始化ToolStripMenuItem1,
            this.往来账务初始化ToolStripMenuItem});
            this.初始化ToolStripMenuItem.Name = "初始化ToolStripMenuItem";
            this.初始化ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.初始化ToolStripMenuItem.Text = "初始化";
            // 
            // 商品库存初始化ToolStripMenuItem1
            // 
            this.商品库存初始化ToolStripMenuItem1.Name = "商品库存初始化ToolStripMenuItem1";
            this.商品库存初始化ToolStripMenuItem1.Size = new System.Drawing.Size(136, 22);
            this.商品库存初始化ToolStripMenuItem1.Text = "库存初始化";
            this.商品库存初始化ToolStripMenuItem1.Click += new System.EventHandler(this.商品库存初始化ToolStripMenuItem1_Click);
            // 
            // 往来账务初始化ToolStripMenuItem
            // 
            this.往来账务初始化ToolStripMenuItem.Name = "往来账务初始化ToolStripMenuItem";
            this.往来账务初始化ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.往来账务初始化ToolStripMenuItem.Text = "债务初始化";
            this.往来账务初始化ToolStripMenuItem.Click += new System.EventHandler(this.往来账务初始化ToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(145, 6);
            // 
            // 数据维护ToolStripMenuItem
            // 
            this.数据维护ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem7,
            this.toolStripMenuItem8,
            this.toolStripMenuItem5,
            this.toolStripMenuItem38,
            this.网络备份还原ToolStripMenuItem});
            this.数据维护ToolStripMenuItem.Name = "数据维护ToolStripMenuItem";
            this.数据维护ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.数据维护ToolStripMenuItem.Text = "数据维护";
            // 
            // toolStripMenuItem7
            // 
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            this.toolStripMenuItem7.Size = new System.Drawing.Size(153, 22);
            this.toolStripMenuItem7.Text = "备份数据";
            this.toolStripMenuItem7.Click += new System.EventHandler(this.toolStripMenuItem7_Click);
            // 
            // toolStripMenuItem8
            // 
            this.toolStripMenuItem8.Name = "toolStripMenuItem8";
            this.toolStripMenuItem8.Size = new System.Drawing.Size(153, 22);
            this.toolStripMenuItem8.Text = "还原数据";
            this.toolStripMenuItem8.Click += new System.EventHandler(this.toolStripMenuItem8_Click);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(153, 22);
            this.toolStripMenuItem5.Text = "清除数据";
            this.toolStripMenuItem5.Click += new System.EventHandler(this.toolStripMenuItem5_Click);
            // 
            // toolStripMenuItem38
            // 
            this.toolStripMenuItem38.Name = "toolStripMenuItem38";
            this.toolStripMenuItem38.Size = new System.Drawing.Size(150, 6);
            // 
            // 网络备份还原ToolStripMenuItem
            // 
            this.网络备份还原ToolStripMenuItem.Name = "网络备份还原ToolStripMenuItem";
            this.网络备份还原ToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.网络备份还原ToolStripMenuItem.Text = "网络备份/还原";
            this.网络备份还原ToolStripMenuItem.Click += new System.EventHandler(this.网络备份还原ToolStripMenuItem_Click);
            // 
            // 数据锁定ToolStripMenuItem
            // 
            this.数据锁定ToolStripMenuItem.Name = "数据锁定ToolStripMenuItem";
            this.数据锁定ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.数据锁定ToolStripMenuItem.Text = "单据锁定";
            this.数据锁定ToolStripMenuItem.Click += new System.EventHandler(this.数据锁定ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new System.Drawing.Size(148, 22);
            this.toolStripMenuItem6.Text = "修改密码";
            this.toolStripMenuItem6.Click += new System.EventHandler(this.toolStripMenuItem6_Click);
            // 
            // toolStripSeparator33
            // 
            this.toolStripSeparator33.Name = "toolStripSeparator33";
            this.toolStripSeparator33.Size = new System.Drawing.Size(145, 6);
            // 
            // 系统参数ToolStripMenuItem
            // 
            this.系统参数ToolStripMenuItem.Name = "系统参数ToolStripMenuItem";
            this.系统参数ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.系统参数ToolStripMenuItem.Text = "设置系统参数";
            this.系统参数ToolStripMenuItem.Click += new System.EventHandler(this.系统参数ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem41
            // 
            this.toolStripMenuItem41.Name = "toolStripMenuItem41";
            this.toolStripMenuItem41.Size = new System.Drawing.Size(145, 6);
            // 
            // 导入演示数据ToolStripMenuItem
            // 
            this.导入演示数据ToolStripMenuItem.Name = "导入演示数据ToolStripMenuItem";
            this.导入演示数据ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.导入演示数据ToolStripMenuItem.Text = "导入演示数据";
            this.导入演示数据ToolStripMenuItem.Click += new System.EventHandler(this.导入演示数据ToolStripMenuItem_Click);
            // 
            // 还原用户数据ToolStripMenuItem
            // 
            this.还原用户数据ToolStripMenuItem.Name = "还原用户数据ToolStripMenuItem";
            this.还原用户数据ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.还原用户数据ToolStripMenuItem.Text = "还原用户数据";
            this.还原用户数据ToolStripMenuItem.Click += new System.EventHandler(this.还原用户数据ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem指定登录电脑分割线
            // 
            this.toolStripMenuItem指定登录电脑分割线.Name = "toolStripMenuItem指定登录电脑分割线";
            this.toolStripMenuItem指定登录电脑分割线.Size = new System.Drawing.Size(145, 6);
            // 
            // 指定登录电脑ToolStripMenuItem
            // 
            this.指定登录电脑ToolStripMenuItem.Name = "指定登录电脑ToolStripMenuItem";
            this.指定登录电脑ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.指定登录电脑ToolStripMenuItem.Text = "指定登录电脑";
            this.指定登录电脑ToolStripMenuItem.Click += new System.EventHandler(this.指定登录电脑ToolStripMenuItem_Click);
            // 
            // 开通高级服务ToolStripMenuItem
            // 
            this.开通高级服务ToolStripMenuItem.Name = "开通高级服务ToolStripMenuItem";
            this.开通高级服务ToolStripMenuItem.ShowShortcutKeys = false;
            this.开通高级服务ToolStripMenuItem.Size = new System.Drawing.Size(68, 21);
            this.开通高级服务ToolStripMenuItem.Text = "自助交费";
            this.开通高级服务ToolStripMenuItem.Click += new System.EventHandler(this.开通高级服务ToolStripMenuItem_Click);
            // 
            // 帮助ToolStripMenuItem
            // 
            this.帮助ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.帮助ToolStripMenuItem1,
            this.用户反馈意见ToolStripMenuItem,
            this.联系客服专员ToolStripMenuItem,
            this.toolStripSeparator27,
            this.查看本机电脑识别码ToolStripMenuItem,
            this.toolStripMenuItem42,
            this.访问浩莲主页ToolStripMenuItem,
            this.关于生财宝ToolStripMenuItem});
            this.帮助ToolStripMenuItem.Name = "帮助ToolStripMenuItem";
            this.帮助ToolStripMenuItem.Size = new System.Drawing.Size(44, 21);
            this.帮助ToolStripMenuItem.Text = "帮助";
            // 
            // 帮助ToolStripMenuItem1
            // 
            this.帮助ToolStripMenuItem1.Name = "帮助ToolStripMenuItem1";
            this.帮助ToolStripMenuItem1.Size = new System.Drawing.Size(184, 22);
            this.帮助ToolStripMenuItem1.Text = "视屏教学中心";
            this.帮助ToolStripMenuItem1.Click += new System.EventHandler(this.帮助ToolStripMenuItem1_Click);
            // 
            // 用户反馈意见ToolStripMenuItem
            // 
            this.用户反馈意见ToolStripMenuItem.Name = "用户反馈意见ToolStripMenuItem";
            this.用户反馈意见ToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.用户反馈意见ToolStripMenuItem.Text = "用户反馈意见";
            this.用户反馈意见ToolStripMenuItem.Click += new System.EventHandler(this.用户反馈意见ToolStripMenuItem_Click);
            // 
            // 联系客服专员ToolStripMenuItem
            // 
            this.联系客服专员ToolStripMenuItem.Name = "联系客服专员ToolStripMenuItem";
            this.联系客服专员ToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.联系客服专员ToolStripMenuItem.Text = "联系客服专员";
            this.联系客服专员ToolStripMenuItem.Click += new System.EventHandler(this.联系客服专员ToolStripMenuItem_Click);
            // 
            // toolStripSeparator27
            // 
            this.toolStripSeparator27.Name = "toolStripSeparator27";
            this.toolStripSeparator27.Size = new System.Drawing.Size(181, 6);
            // 
            // 查看本机电脑识别码ToolStripMenuItem
            // 
            this.查看本机电脑识别码ToolStripMenuItem.Name = "查看本机电脑识别码ToolStripMenuItem";
            this.查看本机电脑识别码ToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.查看本机电脑识别码ToolStripMenuItem.Text = "查看本机电脑识别码";
            this.查看本机电脑识别码ToolStripMenuItem.Click += new System.EventHandler(this.查看本机电脑识别码ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem42
            // 
            this.toolStripMenuItem42.Name = "toolStripMenuItem42";
            this.toolStripMenuItem42.Size = new System.Drawing.Size(181, 6);
            // 
            // 访问浩莲主页ToolStripMenuItem
            // 
            this.访问浩莲主页ToolStripMenuItem.Name = "访问浩莲主页ToolStripMenuItem";
            this.访问浩莲主页ToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.访问浩莲主页ToolStripMenuItem.Text = "访问生财宝主页";
            this.访问浩莲主页ToolStripMenuItem.Click += new System.EventHandler(this.访问浩莲主页ToolStripMenuItem_Click);
            // 
            // 关于生财宝ToolStripMenuItem
            // 
            this.关于生财宝ToolStripMenuItem.Name = "关于生财宝ToolStripMenuItem";
            this.关于生财宝ToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.关于生财宝ToolStripMenuItem.Text = "关于生财宝";
            this.关于生财宝ToolStripMenuItem.Click += new System.EventHandler(this.关于生财宝ToolStripMenuItem_Click);
            // 
            // 记事ToolStripMenuItem
            // 
            this.记事ToolStripMenuItem.Name = "记事ToolStripMenuItem";
            this.记事ToolStripMenuItem.Size = new System.Drawing.Size(68, 21);
            this.记事ToolStripMenuItem.Text = "提醒记事";
            this.记事ToolStripMenuItem.Click += new System.EventHandler(this.记事ToolStripMenuItem_Click);
            // 
            // timerChat
            // 
            this.timerChat.Interval = 300000;
            this.timerChat.Tick += new System.EventHandler(this.timerChat_Tick);
            // 
            // timerChangeColor
            // 
            this.timerChangeColor.Interval = 500;
            this.timerChangeColor.Tick += new System.EventHandler(this.timerChangeColor_Tick);
            // 
            // toolStripStatusLabelAD
            // 
            this.toolStripStatusLabelAD.AutoSize = false;
            this.toolStripStatusLabelAD.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.toolStripStatusLabelAD.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.toolStripStatusLabelAD.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
            this.toolStripStatusLabelAD.ForeColor = System.Drawing.Color.Red;
            this.toolStripStatusLabelAD.Name = "toolStripStatusLabelAD";
            this.toolStripStatusLabelAD.Size = new System.Drawing.Size(201, 17);
            this.toolStripStatusLabelAD.Text = "生财宝  全心全意为小商户服务";
            this.toolStripStatusLabelAD.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolStripStatusLabelAD.Click += new System.EventHandler(this.toolStripStatusLabelAD_Click);
            this.toolStripStatusLabelAD.MouseEnter += new System.EventHandler(this.toolStripStatusLabelAD_MouseEnter);
            this.toolStripStatusLabelAD.MouseLeave += new System.EventHandler(this.toolStripStatusLabelAD_MouseLeave);
            // 
            // statusStripAD
            // 
            this.statusStripAD.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.statusStripAD.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabelAD});
            this.statusStripAD.Location = new System.Drawing.Point(0, 663);
            this.statusStripAD.Name = "statusStripAD";
            this.statusStripAD.Size = new System.Drawing.Size(1014, 22);
            this.statusStripAD.TabIndex = 9;
            this.statusStripAD.Text = "statusStrip1";
            this.statusStripAD.Resize += new System.EventHandler(this.statusStripAD_Resize);
            // 
            // timerMemo
            // 
            this.timerMemo.Interval = 60000;
            this.timerMemo.Tick += new System.EventHandler(this.timerMemo_Tick);
            // 
            // panel底部
            // 
            this.panel底部.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.panel底部.Controls.Add(this.webBrowserQQ);
            this.panel底部.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel底部.Location = new System.Drawing.Point(0, 596);
            this.panel底部.Margin = new System.Windows.Forms.Padding(5);
            this.panel底部.Name = "panel底部";
            this.panel底部.Size = new System.Drawing.Size(1014, 67);
            this.panel底部.TabIndex = 134;
            this.panel底部.Visible = false;
            // 
            // webBrowserQQ
            // 
            this.webBrowserQQ.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowserQQ.Location = new System.Drawing.Point(0, 0);
            this.webBrowserQQ.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowserQQ.Name = "webBrowserQQ";
            this.webBrowserQQ.ScriptErrorsSuppressed = true;
            this.webBrowserQQ.ScrollBarsEnabled = false;
            this.webBrowserQQ.Size = new System.Drawing.Size(1014, 67);
            this.webBrowserQQ.TabIndex = 2;
            this.webBrowserQQ.Visible = false;
            this.webBrowserQQ.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.webBrowserQQ_DocumentCompleted);
            // 
            // dockPanel
            // 
            this.dockPanel.ActiveAutoHideContent = null;
            this.dockPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dockPanel.Location = new System.Drawing.Point(0, 56);
            this.dockPanel.Name = "dockPanel";
            this.dockPanel.Size = new System.Drawing.Size(1014, 540);
            this.dockPanel.TabIndex = 137;
            // 
            // timerMerchandiseWarehouseAlert
            // 
            this.timerMerchandiseWarehouseAlert.Enabled = true;
            this.timerMerchandiseWarehouseAlert.Interval = 500;
            this.timerMerchandiseWarehouseAlert.Tick += new System.EventHandler(this.timerMerchandiseWarehouseAlert_Tick);
            // 
            // timerMerchandiseDeadlineAlert
            // 
            this.timerMerchandiseDeadlineAlert.Enabled = true;
            this.timerMerchandiseDeadlineAlert.Interval = 800;
            this.timerMerchandiseDeadlineAlert.Tick += new System.EventHandler(this.timerMerchandiseDeadlineAlert_Tick);
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.ClientSize = new System.Drawing.Size(1014, 685);
            this.Controls.Add(this.dockPanel);
            this.Controls.Add(this.panel底部);
            this.Controls.Add(this.statusStripAD);
            this.Controls.Add(this.toolStrip);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuStrip1;
            this.MinimumSize = new System.Drawing.Size(1022, 673);
            this.Name = "FormMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "生财宝 超值版 V2013";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Activated += new System.EventHandler(this.FormMain_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormMain_KeyDown);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStripAD.ResumeLayout(false);
            this.statusStripAD.PerformLayout();
            this.panel底部.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
