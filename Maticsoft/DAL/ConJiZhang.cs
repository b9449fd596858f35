/*
 * Maps ConJiZhang rows to and from the model of the same name through DbHelperSQL. It can insert,
 * update and delete by jz_id, load one row, and list rows under a caller-supplied condition.
 * Writes bind fifteen columns as positional OleDb parameters with fixed types, with money as
 * Currency and jz_Date as Date. Reads go through DataRowToModel, which leaves a model field at its
 * default when its column is empty. The class keeps no state between calls.
 */
using System;
using System.Data;
using System.Text;
using System.Data.OleDb;
using Maticsoft.DBUtility;
namespace Maticsoft.DAL
{
	/// <summary>
	/// 数据访问类:ConJiZhang
	/// </summary>
	public class ConJiZhang
	{
		public ConJiZhang()
		{}
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(Maticsoft.Model.ConJiZhang model)
		{
			// jz_id is not in the column list, so the database supplies it. The method reports
			// only success, not the new id.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into ConJiZhang(");
			strSql.Append("jz_Type,jz_Money,jz_Desc,jz_Date,jz_Year,jz_Month,jz_RemarkId,jz_xf_Type,jz_xf_Address,jz_xf_XFFS,jz_temp1,jz_temp2,CategoryId,InputBy,personId)");
			strSql.Append(" values (");
			strSql.Append("@jz_Type,@jz_Money,@jz_Desc,@jz_Date,@jz_Year,@jz_Month,@jz_RemarkId,@jz_xf_Type,@jz_xf_Address,@jz_xf_XFFS,@jz_temp1,@jz_temp2,@CategoryId,@InputBy,@personId)");
			OleDbParameter[] parameters = {
						new OleDbParameter("@jz_Type", OleDbType.Integer,4),
						new OleDbParameter("@jz_Money", OleDbType.Currency),
						new OleDbParameter("@jz_Desc", OleDbType.VarChar,500),
						new OleDbParameter("@jz_Date", OleDbType.Date),
						new OleDbParameter("@jz_Year", OleDbType.Integer,4),
						new OleDbParameter("@jz_Month", OleDbType.Integer,4),
						new OleDbParameter("@jz_RemarkId", OleDbType.Integer,4),
						new OleDbParameter("@jz_xf_Type", OleDbType.Integer,4),
						new OleDbParameter("@jz_xf_Address", OleDbType.VarChar,50),
						new OleDbParameter("@jz_xf_XFFS", OleDbType.Integer,4),
						new OleDbParameter("@jz_temp1", OleDbType.VarChar,50),
						new OleDbParameter("@jz_temp2", OleDbType.VarChar,50),
						new OleDbParameter("@CategoryId", OleDbType.Integer,4),
						new OleDbParameter("@InputBy", OleDbType.Integer,4),
						new OleDbParameter("@personId", OleDbType.Integer,4)};
			// OleDb binds by position, so this order must match the VALUES list; e.g.
			// parameters[1] must stay jz_Money because the second placeholder is @jz_Money.
			parameters[0].Value = model.jz_Type;
			parameters[1].Value = model.jz_Money;
			parameters[2].Value = model.jz_Desc;
			parameters[3].Value = model.jz_Date;
			parameters[4].Value = model.jz_Year;
			parameters[5].Value = model.jz_Month;
			parameters[6].Value = model.jz_RemarkId;
			parameters[7].Value = model.jz_xf_Type;
			parameters[8].Value = model.jz_xf_Address;
			parameters[9].Value = model.jz_xf_XFFS;
			parameters[10].Value = model.jz_temp1;
			parameters[11].Value = model.jz_temp2;
			parameters[12].Value = model.CategoryId;
			parameters[13].Value = model.InputBy;
			parameters[14].Value = model.personId;

			int rows=DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
			return rows > 0;
		}

		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Maticsoft.Model.ConJiZhang model)
		{
			// Every column is written. A model loaded with GetModel and changed in one field keeps
			// its other values, but a freshly built model overwrites unset columns with its
			// defaults.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update ConJiZhang set ");
			strSql.Append("jz_Type=@jz_Type,");
			strSql.Append("jz_Money=@jz_Money,");
			strSql.Append("jz_Desc=@jz_Desc,");
			strSql.Append("jz_Date=@jz_Date,");
			strSql.Append("jz_Year=@jz_Year,");
			strSql.Append("jz_Month=@jz_Month,");
			strSql.Append("jz_RemarkId=@jz_RemarkId,");
			strSql.Append("jz_xf_Type=@jz_xf_Type,");
			strSql.Append("jz_xf_Address=@jz_xf_Address,");
			strSql.Append("jz_xf_XFFS=@jz_xf_XFFS,");
			strSql.Append("jz_temp1=@jz_temp1,");
			strSql.Append("jz_temp2=@jz_temp2,");
			strSql.Append("CategoryId=@CategoryId,");
			strSql.Append("InputBy=@InputBy,");
			strSql.Append("personId=@personId");
			strSql.Append(" where jz_id=@jz_id");
			// @jz_id comes last because the WHERE placeholder follows all the SET placeholders in
			// the text, and binding is positional.
			OleDbParameter[] parameters = {
						new OleDbParameter("@jz_Type", OleDbType.Integer,4),
						new OleDbParameter("@jz_Money", OleDbType.Currency),
						new OleDbParameter("@jz_Desc", OleDbType.VarChar,500),
						new OleDbParameter("@jz_Date", OleDbType.Date),
						new OleDbParameter("@jz_Year", OleDbType.Integer,4),
						new OleDbParameter("@jz_Month", OleDbType.Integer,4),
						new OleDbParameter("@jz_RemarkId", OleDbType.Integer,4),
						new OleDbParameter("@jz_xf_Type", OleDbType.Integer,4),
						new OleDbParameter("@jz_xf_Address", OleDbType.VarChar,50),
						new OleDbParameter("@jz_xf_XFFS", OleDbType.Integer,4),
						new OleDbParameter("@jz_temp1", OleDbType.VarChar,50),
						new OleDbParameter("@jz_temp2", OleDbType.VarChar,50),
						new OleDbParameter("@CategoryId", OleDbType.Integer,4),
						new OleDbParameter("@InputBy", OleDbType.Integer,4),
						new OleDbParameter("@personId", OleDbType.Integer,4),
						new OleDbParameter("@jz_id", OleDbType.Integer,4)};
			parameters[0].Value = model.jz_Type;
			parameters[1].Value = model.jz_Money;
			parameters[2].Value = model.jz_Desc;
			parameters[3].Value = model.jz_Date;
			parameters[4].Value = model.jz_Year;
			parameters[5].Value = model.jz_Month;
			parameters[6].Value = model.jz_RemarkId;
			parameters[7].Value = model.jz_xf_Type;
			parameters[8].Value = model.jz_xf_Address;
			parameters[9].Value = model.jz_xf_XFFS;
			parameters[10].Value = model.jz_temp1;
			parameters[11].Value = model.jz_temp2;
			parameters[12].Value = model.CategoryId;
			parameters[13].Value = model.InputBy;
			parameters[14].Value = model.personId;
			parameters[15].Value = model.jz_id;

			// False when no row has the given jz_id, for example one already deleted.
			int rows=DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
			return rows > 0;
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(int jz_id)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from ConJiZhang ");
			strSql.Append(" where jz_id=@jz_id");
			OleDbParameter[] parameters = {
						new OleDbParameter("@jz_id", OleDbType.Integer,4)};
			parameters[0].Value = jz_id;

			// False when nothing was deleted.
			int rows=DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
			return rows > 0;
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Maticsoft.Model.ConJiZhang GetModel(int jz_id)
		{
			// Returns null when no row matches, so callers must check before using the result. top
			// 1 limits the read to one row.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select  top 1 jz_id,jz_Type,jz_Money,jz_Desc,jz_Date,jz_Year,jz_Month,jz_RemarkId,jz_xf_Type,jz_xf_Address,jz_xf_XFFS,jz_temp1,jz_temp2,CategoryId,InputBy,personId from ConJiZhang ");
			strSql.Append(" where jz_id=@jz_id");
			OleDbParameter[] parameters = {
						new OleDbParameter("@jz_id", OleDbType.Integer,4)};
			parameters[0].Value = jz_id;

			DataSet ds=DbHelperSQL.Query(strSql.ToString(),parameters);
			if(ds.Tables[0].Rows.Count>0)
			{
				return DataRowToModel(ds.Tables[0].Rows[0]);
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Maticsoft.Model.ConJiZhang DataRowToModel(DataRow row)
		{
			// A DBNull column becomes "" through ToString, so each numeric or date field is parsed
			// only when its text is non-empty and otherwise keeps the model's default. Text
			// columns are copied as they are, with DBNull becoming "". For example, a DBNull
			// jz_Money gives "", the parse is skipped and jz_Money keeps its default.
			Maticsoft.Model.ConJiZhang model=new Maticsoft.Model.ConJiZhang();
			if(row["jz_id"].ToString()!="")
			{
				model.jz_id=int.Parse(row["jz_id"].ToString());
			}
			if(row["jz_Type"].ToString()!="")
			{
				model.jz_Type=int.Parse(row["jz_Type"].ToString());
			}
			if(row["jz_Money"].ToString()!="")
			{
				// decimal.Parse reads text that ToString produced under the same current culture,
				// so the decimal separator matches.
				model.jz_Money=decimal.Parse(row["jz_Money"].ToString());
			}
			model.jz_Desc=row["jz_Desc"].ToString();
			if(row["jz_Date"].ToString()!="")
			{
				// jz_Year and jz_Month are read from their own columns, not derived from jz_Date
				// here.
				model.jz_Date=DateTime.Parse(row["jz_Date"].ToString());
			}
			if(row["jz_Year"].ToString()!="")
			{
				model.jz_Year=int.Parse(row["jz_Year"].ToString());
			}
			if(row["jz_Month"].ToString()!="")
			{
				model.jz_Month=int.Parse(row["jz_Month"].ToString());
			}
			if(row["jz_RemarkId"].ToString()!="")
			{
				model.jz_RemarkId=int.Parse(row["jz_RemarkId"].ToString());
			}
			if(row["jz_xf_Type"].ToString()!="")
			{
				model.jz_xf_Type=int.Parse(row["jz_xf_Type"].ToString());
			}
			model.jz_xf_Address=row["jz_xf_Address"].ToString();
			if(row["jz_xf_XFFS"].ToString()!="")
			{
				model.jz_xf_XFFS=int.Parse(row["jz_xf_XFFS"].ToString());
			}
			model.jz_temp1=row["jz_temp1"].ToString();
			model.jz_temp2=row["jz_temp2"].ToString();
			if(row["CategoryId"].ToString()!="")
			{
				model.CategoryId=int.Parse(row["CategoryId"].ToString());
			}
			if(row["InputBy"].ToString()!="")
			{
				model.InputBy=int.Parse(row["InputBy"].ToString());
			}
			if(row["personId"].ToString()!="")
			{
				model.personId=int.Parse(row["personId"].ToString());
			}
			return model;
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			// No ORDER BY is added, so the database decides the row order. strWhere goes after
			// WHERE as written, and a blank string lists every row.
			strSql.Append("select jz_id,jz_Type,jz_Money,jz_Desc,jz_Date,jz_Year,jz_Month,jz_RemarkId,jz_xf_Type,jz_xf_Address,jz_xf_XFFS,jz_temp1,jz_temp2,CategoryId,InputBy,personId ");
			strSql.Append(" FROM ConJiZhang ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperSQL.Query(strSql.ToString());
		}

		#endregion  BasicMethod
	}
}
