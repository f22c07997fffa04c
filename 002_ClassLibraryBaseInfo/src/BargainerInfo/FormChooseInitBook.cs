namespace ClassLibraryBaseInfo.BargainerInfo
{
    public class FormChooseInitBook : System.Windows.Forms.Form
    {
        public FormChooseInitBook()
        {
            this.Name = "FormChooseInitBook";
            this.Text = "债务初始化";
        }
    }
}
