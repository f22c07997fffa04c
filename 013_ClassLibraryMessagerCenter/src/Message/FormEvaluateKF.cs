namespace ClassLibraryMessagerCenter.Message
{
    public class FormEvaluateKF : System.Windows.Forms.Form
    {
        public FormEvaluateKF(ClassMessage CHK, string sendMessageman, string evaluateBillCode)
        {
            this.Name = "FormEvaluateKF";
            this.Text = "评价客服";
        }
    }
}
