/*
 * Form captioned 客服QQ; its constructor sets only name and caption.
 */
namespace ClassLibraryMessagerCenter.Message
{
    public class FormQQ : System.Windows.Forms.Form
    {
        public FormQQ()
        {
            this.Name = "FormQQ";
            this.Text = "客服QQ";
        }
    }
}
