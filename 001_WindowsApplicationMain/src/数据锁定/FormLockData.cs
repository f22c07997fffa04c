namespace WindowsApplicationMain.数据锁定
{
    public class FormLockData : System.Windows.Forms.Form
    {
        public FormLockData()
        {
            this.Name = "FormLockData";
            this.Text = "单据锁定";
        }
    }
}
