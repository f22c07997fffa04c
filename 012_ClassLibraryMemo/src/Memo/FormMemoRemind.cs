namespace ClassLibraryMemo.Memo
{
    public class FormMemoRemind : System.Windows.Forms.Form
    {
        public FormMemoRemind(System.DateTime theTime, System.DateTime configTime, string memoContent)
        {
            this.Name = "FormMemoRemind";
            this.Text = "记事提醒";
        }
    }
}
