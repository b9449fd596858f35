/*
 * Builds DataSets for printing by running fixed SQL through DbHelperSQL.Query and returning the
 * first table with Chinese column aliases as headers. PrintJz joins ledger entries to their
 * category, account and person, then appends a blank row and a totals row filled from the figures
 * the caller passes in. PrintLinks returns the link table as queried. Neither method keeps state
 * between calls.
 */
using System.Data;
using System.Text;
using System.Data.OleDb;
using Maticsoft.DBUtility;

namespace Maticsoft.DAL
{
    public class ConPrintHelper
    {
        #region 记账管理
        /// <summary>
        /// 打印记账信息
        /// </summary>
        /// <returns></returns>
        public DataSet PrintJz(decimal totalMoney, decimal shouRu, decimal zhiChu)
        {
            StringBuilder strSql = new StringBuilder();
            // iif gives '支出' only when jz_Type is 0, so every other value, including any code
            // besides 1, prints as '收入'.
            strSql.Append("select iif(jz_Type=0,'支出','收入') as 收支类型,jz_xf_Type as 消费类型,jz_xf_Address as 消费地点,");
            strSql.Append("jz_Money as 收支金额,jz_Desc as 收支说明,");
            strSql.Append("jz_xf_XFFS as 消费方式,jz_Date as 发生时间,jz_RemarkId as 相关事件,jz_Year as 年份,jz_Month as 月份,");
            strSql.Append("jz_temp1 as 录入时间,jz_temp2 as 备注,p.PerName as 相关人员,c_name as 所属类别,AccountName as 录入人员 ");
            strSql.Append("from ConJiZhang as j,ConCategory as c,SysAccount as a,SysPersonnel as p ");
            // These joins in the WHERE clause are inner joins, so an entry whose category, input
            // account or person has no match is left out of the printout.
            strSql.Append("where j.CategoryId=c.c_id and j.InputBy=a.SysAccountId and j.personId=p.perid ");
            DataSet ds = DbHelperSQL.Query(strSql.ToString());//读取记帐本所有记录的值

            DataRow dr = ds.Tables[0].NewRow();
            // The empty row sits between the detail rows and the totals so the totals stand apart
            // when printed.
            ds.Tables[0].Rows.Add(dr);//增加一个空白行

            DataRow dr2 = ds.Tables[0].NewRow();//增加一行显示合计
            dr2["收支类型"] = "合计：";//合计的值
            // The totals row reuses the first six columns as label/value pairs: 消费类型 holds
            // totalMoney, 消费地点 the label 总收入 with shouRu in 收支金额, and 收支说明 the label 总支出 with
            // zhiChu in 消费方式.
            dr2["消费类型"] = totalMoney;
            dr2["消费地点"] = "总收入";
            dr2["收支金额"] = shouRu;
            dr2["收支说明"] = "总支出";
            dr2["消费方式"] = zhiChu;
            ds.Tables[0].Rows.Add(dr2);

            return ds;
        }

        #endregion

        #region 常用链接
        /// <summary>
        /// 打印常用链接
        /// </summary>
        /// <returns></returns>
        public DataSet PrintLinks()
        {
            // Any link_visible value other than 'public' prints as '私有'; InputBy and CategoryId
            // are not joined, so they print as raw ids.
            string strSql = "select iif(link_visible='public','公开','私有') as 是否公开,link_name as 链接名称,link_url as 链接地址 ,link_image as 图片地址,";
            strSql += "link_target as 打开方式,link_description as 链接描述,link_notes as 链接注解,";
            strSql += "InputBy as 录入人员,CategoryId as 所属类别  from ConLinks ";
            return DbHelperSQL.Query(strSql);
        }

        #endregion
    }
}
