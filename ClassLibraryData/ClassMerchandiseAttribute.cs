/*
 * Each instance serves one attribute list, stored in a table named 商品 followed by the attribute
 * name, with a single 名称 column. Load caches the names in ListDS, and FillComboBox copies them
 * into a combo box after a prompt item. Add and UpdateList insert a new name and then reload.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ClassLibraryData
{
    /// <summary>
    /// 商品属性列表（计量单位、尺码、颜色、规格、型号、厂商、品牌），每种属性一个对象，
    /// 数据在表“商品” + 属性名（商品计量单位、商品尺码 ...）中。
    /// </summary>
    public class ClassMerchandiseAttribute
    {
        private string AttributeName = "";

        /// <summary>
        /// 已装载的列表，一列：名称。
        /// </summary>
        public DataSet ListDS = new DataSet();

        public ClassMerchandiseAttribute(string attributeName)
        {
            AttributeName = attributeName;
        }

        private string TableName
        {
            // The attribute name is pasted into the SQL text as part of a table name, so it must
            // correspond to an existing table.
            get { return "商品" + AttributeName; }
        }

        public bool Load(ref string ErrorMessage)
        {
            try
            {
                ListDS = ClassDataBase.Query(ClassStaticData.LocalConnectionString, "select 名称 from " + TableName + " order by 名称");
                return true;
            }
            catch (Exception ex)
            {
                ErrorMessage += ex.Message;
                return false;
            }
        }

        /// <summary>
        /// 清空下拉框，第一项是提示（1：- 请选择 -；2：- 请输入或选择 -；3：- 保留原值 -），其后是列表中的名称。
        /// </summary>
        public void FillComboBox(ref ComboBox comboBox, int TipMode)
        {
            comboBox.Items.Clear();
            // TipMode 1 and 3 pick their own prompts; any other value gives the input-or-choose
            // prompt.
            comboBox.Items.Add(TipMode == 1 ? "- 请选择 -" : TipMode == 3 ? "- 保留原值 -" : "- 请输入或选择 -");
            // Before a successful Load, ListDS has no tables, so only the prompt is added.
            if (ListDS.Tables.Count > 0)
            {
                foreach (DataRow row in ListDS.Tables[0].Rows)
                    comboBox.Items.Add(row["名称"].ToString());
            }
        }

        /// <summary>
        /// 下拉框中输入的名称不在列表中时加入列表；空串和提示项不加入。
        /// </summary>
        public bool UpdateList(ref ComboBox comboBox, ref string ErrorMessage)
        {
            return Add(comboBox.Text.Trim(), ref ErrorMessage);
        }

        public bool Add(string Name, ref string ErrorMessage)
        {
            // Empty text and the three prompt strings count as nothing to add: they return true
            // without a reload.
            if (Name == "" || Name == "- 请选择 -" || Name == "- 请输入或选择 -" || Name == "- 保留原值 -")
                return true;
            try
            {
                // insert or ignore skips a row that breaks a table constraint instead of failing,
                // so re-entering a name the table already holds as unique is not an error.
                ClassDataBase.Execute(ClassStaticData.LocalConnectionString, "insert or ignore into " + TableName + " (名称) values (@p0)", Name);
            }
            catch (Exception ex)
            {
                ErrorMessage += ex.Message;
                return false;
            }
            return Load(ref ErrorMessage);
        }
    }
}
