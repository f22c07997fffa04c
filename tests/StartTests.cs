/*
 * Checks the login and the main window. An unpaid administrator sees the paid menus marked and
 * disabled. A wrong password or an empty merchant ID keeps the login window open with a message. A
 * staff member gets only the menus granted in 员工权限.
 */
using System.Linq;
using System.Windows.Forms;
using ClassLibraryData;
using WindowsApplicationMain.Login;
using Xunit;

namespace Tests
{
    public class StartTests
    {
        private static ToolStripMenuItem Menu(Form main, string text)
        {
            // Matching on the end of the text still finds an item whose text begins with the paid
            // marker, as in [收费功能] 商品管理; First throws when no top-level item matches.
            return main.MainMenuStrip.Items.OfType<ToolStripMenuItem>().First(i => (i.Text ?? "").EndsWith(text));
        }

        [Fact]
        public void AdminLoginShowsMainWindowWithPaidMenusMarked()
        {
            UI.Run(() =>
            {
                string id = Start.NewMerchantID();
                // The default login is unpaid, so 商品管理 carries the marker and stays disabled.
                var main = Start.Login(id);
                Assert.True(main.Visible);
                Assert.Contains(id, main.Text);
                Assert.Contains("管理员", main.Text);
                ToolStripMenuItem goods = Menu(main, "商品管理");
                Assert.Equal("[收费功能] 商品管理", goods.Text);
                Assert.False(goods.Enabled);
                Start.Quit(main);
            });
        }

        [Fact]
        public void WrongPasswordKeepsTheLoginOpen()
        {
            UI.Run(() =>
            {
                string id = Start.NewMerchantID();
                // The login window is built and shown here, not through Start.Login, so it can be
                // checked after the failed attempt.
                FormMainLogin login = new FormMainLogin(null);
                UI.Answer(DialogResult.OK);
                login.Show();
                UI.Type(login, "textBoxUserID", id);
                UI.Type(login, "textBoxPassword", "wrong");
                UI.Click(login, "buttonLogin");
                UI.WaitAnswered();
                Assert.Contains("密码错误", UI.Messages[0]);
                Assert.False(login.IsDisposed);
                // A failed login leaves no user info behind.
                Assert.Equal("", ClassStaticData.SystemParameter.UserInfoString);

                UI.Answer(DialogResult.OK);
                UI.Type(login, "textBoxUserID", "");
                UI.Click(login, "buttonLogin");
                UI.WaitAnswered();
                Assert.Contains("商户编号", UI.Messages[1]);
            });
        }

        [Fact]
        public void StaffSeesOnlyThePermittedMenu()
        {
            UI.Run(() =>
            {
                string id = Start.NewMerchantID();
                ClassDataBase.Execute(Start.ConnectionString(id), "insert into 员工信息 (员工名称, 密码) values ('张三', '123')");
                ClassDataBase.Execute(Start.ConnectionString(id), "insert into 员工权限 (员工名称, 功能名称) values ('张三', '提醒记事')");
                // Paid, so there is no marker, yet 商品管理 stays disabled because 张三 has no grant for
                // it.
                var main = Start.Login(id, "张三", "123", paid: true);
                Assert.True(Menu(main, "提醒记事").Enabled);
                Assert.Equal("商品管理", Menu(main, "商品管理").Text);
                Assert.False(Menu(main, "商品管理").Enabled);
                Assert.False(Menu(main, "系统设置").Enabled);
                Start.Quit(main);
            });
        }
    }
}
