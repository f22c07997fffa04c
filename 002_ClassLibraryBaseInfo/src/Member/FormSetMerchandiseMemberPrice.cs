namespace ClassLibraryBaseInfo.Member
{
    public class FormSetMerchandiseMemberPrice : System.Windows.Forms.Form
    {
        public FormSetMerchandiseMemberPrice()
        {
            this.Name = "FormSetMerchandiseMemberPrice";
            this.Text = "设置商品会员价";
        }
    }
}
