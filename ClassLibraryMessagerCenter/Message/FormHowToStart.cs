/*
 * Empty form captioned 如何开始; its constructor sets only its name and caption.
 */
namespace ClassLibraryMessagerCenter.Message
{
    public class FormHowToStart : System.Windows.Forms.Form
    {
        public FormHowToStart(bool paraState)
        {
            this.Name = "FormHowToStart";
            this.Text = "如何开始";
        }
    }
}
