using System;
using System.Data;
using System.Windows.Forms;

namespace ClassLibraryData
{
    /// <summary>
    /// 员工列表（经手人下拉框）。
    /// </summary>
    public class ClassStaff
    {

        public bool Load(ref string ErrorMessage)
        {
            throw new NotImplementedException("issue 4");
        }

        public void FillComboBox(ref ComboBox comboBox, int TipMode)
        {
            throw new NotImplementedException("issue 4");
        }

        public bool UpdateList(ref ComboBox comboBox, ref string ErrorMessage)
        {
            throw new NotImplementedException("issue 4");
        }
    }
}
