using System;
using System.Data;

namespace ClassLibraryData
{
    /// <summary>
    /// 会员基本信息和会员积分规则。
    /// </summary>
    public class ClassMemberBaseInfo
    {
        public DataSet MemberBaseInfoListDS = new DataSet();
        public DataSet MemberIntegralRuleDS = new DataSet();
        public bool IntegralRuleLoaded = false;

        public bool LoadIncremental(string ConnectionString, ref string ErrorMessage)
        {
            throw new NotImplementedException("issue 5");
        }

        public bool IsValidMID(string MemberID, ref string ErrorMessage)
        {
            throw new NotImplementedException("issue 5");
        }

        public bool GetMemberIntegralInfo(string MemberID, ref string Phone, ref string LastConsumeDay, ref decimal TotalIntegral, ref decimal UsableIntegral, ref string ErrorMessage)
        {
            throw new NotImplementedException("issue 5");
        }

        public bool LoadIntegralRule(ref string ErrorMessage)
        {
            throw new NotImplementedException("issue 5");
        }

        public bool UpdateIntegralRule(string CreditToDate, DateTime ModifyTime, string AutoGrade, decimal IntegralRate, string FunctionState, ref string ErrorMessage)
        {
            throw new NotImplementedException("issue 5");
        }
    }
}
