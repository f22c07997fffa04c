using System;
using System.Data;
using System.Windows.Forms;

namespace ClassLibraryData
{
    /// <summary>
    /// 商品属性列表（计量单位、尺码、颜色、规格、型号、厂商、品牌），每种属性一个对象。
    /// </summary>
    public class ClassMerchandiseAttribute
    {
        private string AttributeName = "";

        public ClassMerchandiseAttribute(string attributeName)
        {
            AttributeName = attributeName;
        }

        public bool Load(ref string ErrorMessage)
        {
            throw new NotImplementedException("issue 3");
        }

        public void FillComboBox(ref ComboBox comboBox, int TipMode)
        {
            throw new NotImplementedException("issue 3");
        }

        public bool UpdateList(ref ComboBox comboBox, ref string ErrorMessage)
        {
            throw new NotImplementedException("issue 3");
        }
    }
}
