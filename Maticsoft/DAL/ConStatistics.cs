/*
 * Computes money totals over the bookkeeping data and stores yearly or monthly summaries in
 * ConStatistics. Every sum goes through GetSum, which asks DbHelperSQL for a single scalar and
 * maps a null result to 0. CalDate builds a period filter, sums view_ShouRu and view_ZhiChu for
 * that period, deletes any earlier summary row for the same period and then calls Add to insert
 * the new one.
 */
using System;
using System.Data;
using System.Text;
using System.Data.OleDb;
using Maticsoft.DBUtility;
namespace Maticsoft.DAL
{
	/// <summary>
	/// 数据访问类:ConStatistics
	/// </summary>
	public class ConStatistics
	{
		public ConStatistics()
		{}
		#region  BasicMethod

		/// <summary>
		/// 全部记账的结余（支出金额以负数存放）
		/// </summary>
		public decimal GetTotalMoney()
		{
			// Sums every jz_Money row in ConJiZhang. Because outflows are stored as negative
			// numbers, this sum is the net balance.
			return GetSum("select sum(jz_Money) from ConJiZhang");
		}

		/// <summary>
		/// 全部记账的收入
		/// </summary>
		public decimal GetShouRuMoney()
		{
			return GetSum("select sum(jz_Money) from view_ShouRu");
		}

		/// <summary>
		/// 全部记账的支出
		/// </summary>
		public decimal GetZhiChuMoney()
		{
			return GetSum("select sum(jz_Money) from view_ZhiChu");
		}

		/// <summary>
		/// Extra parameters are passed straight to GetSingle, so the three whole-table totals call
		/// it with an empty array.
		/// </summary>
		private decimal GetSum(string strSql, params OleDbParameter[] parameters)
		{
			object obj = DbHelperSQL.GetSingle(strSql, parameters);
			return obj == null ? 0 : Convert.ToDecimal(obj);
		}

		/// <summary>
		/// 统计某年（month为0）或某月的收入、支出与结余，存为一条统计（替换该期间原有的统计）
		/// </summary>
		public void CalDate(int year, int month, string inputBy)
		{
			// The year condition is always present, and the month condition is appended only for a
			// month summary.
			string strWhere = " where jz_Year=@jz_Year";
			OleDbParameter[] parameters = {
					new OleDbParameter("@jz_Year", OleDbType.Integer,4)};
			parameters[0].Value = year;
			if (month > 0)
			{
				strWhere += " and jz_Month=@jz_Month";
				// The array is rebuilt with the year parameter kept first, because its placeholder
				// comes first in the where text and OLE DB binds by position.
				parameters = new OleDbParameter[] { parameters[0], new OleDbParameter("@jz_Month", OleDbType.Integer,4) };
				parameters[1].Value = month;
			}

			Maticsoft.Model.ConStatistics model = new Maticsoft.Model.ConStatistics();
			// Month 0 marks a yearly summary. For example, month 3 gives type "month" and month 0
			// gives type "year", with stat_month stored as 0.
			model.stat_type = month > 0 ? "month" : "year";
			model.stat_year = year;
			model.stat_month = month;
			// Both sums reuse the same filter text and parameter array, so each view is restricted
			// to exactly the same period.
			model.stat_inMonty = GetSum("select sum(jz_Money) from view_ShouRu" + strWhere, parameters);
			model.stat_outMonty = GetSum("select sum(jz_Money) from view_ZhiChu" + strWhere, parameters);
			// Income 500 and outflow -200 give a stat_money of 300.
			model.stat_money = model.stat_inMonty + model.stat_outMonty;
			// inputBy must parse as an int. If it does not, int.Parse throws here, before the
			// delete below runs, so no existing summary is removed.
			model.stat_inputby = int.Parse(inputBy);
			model.stat_inputtime = DateTime.Now;

			OleDbParameter[] period = {
					new OleDbParameter("@stat_type", OleDbType.VarChar,50),
					new OleDbParameter("@stat_year", OleDbType.Integer,4),
					new OleDbParameter("@stat_month", OleDbType.Integer,4)};
			period[0].Value = model.stat_type;
			period[1].Value = year;
			period[2].Value = month;
			// Deleting the matching period first keeps at most one summary per type, year and
			// month. The return value of Add is ignored.
			DbHelperSQL.ExecuteSql("delete from ConStatistics where stat_type=@stat_type and stat_year=@stat_year and stat_month=@stat_month", period);
			Add(model);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(Maticsoft.Model.ConStatistics model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into ConStatistics(");
			strSql.Append("stat_type,stat_inMonty,stat_outMonty,stat_money,stat_inputby,stat_inputtime,stat_year,stat_month,stat_memo,stat_temp1,stat_temp2)");
			strSql.Append(" values (");
			strSql.Append("@stat_type,@stat_inMonty,@stat_outMonty,@stat_money,@stat_inputby,@stat_inputtime,@stat_year,@stat_month,@stat_memo,@stat_temp1,@stat_temp2)");
			OleDbParameter[] parameters = {
						new OleDbParameter("@stat_type", OleDbType.VarChar,50),
						new OleDbParameter("@stat_inMonty", OleDbType.Currency),
						new OleDbParameter("@stat_outMonty", OleDbType.Currency),
						new OleDbParameter("@stat_money", OleDbType.Currency),
						new OleDbParameter("@stat_inputby", OleDbType.Integer,4),
						new OleDbParameter("@stat_inputtime", OleDbType.Date),
						new OleDbParameter("@stat_year", OleDbType.Integer,4),
						new OleDbParameter("@stat_month", OleDbType.Integer,4),
						new OleDbParameter("@stat_memo", OleDbType.VarChar,50),
						new OleDbParameter("@stat_temp1", OleDbType.VarChar,50),
						new OleDbParameter("@stat_temp2", OleDbType.VarChar,50)};
			parameters[0].Value = model.stat_type;
			parameters[1].Value = model.stat_inMonty;
			parameters[2].Value = model.stat_outMonty;
			parameters[3].Value = model.stat_money;
			parameters[4].Value = model.stat_inputby;
			parameters[5].Value = model.stat_inputtime;
			parameters[6].Value = model.stat_year;
			parameters[7].Value = model.stat_month;
			parameters[8].Value = model.stat_memo;
			parameters[9].Value = model.stat_temp1;
			parameters[10].Value = model.stat_temp2;

			int rows=DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
			return rows > 0;
		}

		#endregion  BasicMethod
	}
}
