/*
 * Maps rows of the ConPassword table to and from Maticsoft.Model.ConPassword objects through
 * DbHelperSQL. Add, Update and Delete each build a parameterized statement and report success only
 * when the affected-row count is above zero. GetModel fetches one row by pw_Id and hands it to
 * DataRowToModel for conversion, while GetList returns raw rows filtered by a condition the caller
 * supplies. The class keeps no state, so its methods can be called in any order.
 */
using System;
using System.Data;
using System.Text;
using System.Data.OleDb;
using Maticsoft.DBUtility;
namespace Maticsoft.DAL
{
	/// <summary>
	/// 数据访问类:ConPassword
	/// </summary>
	public class ConPassword
	{
		public ConPassword()
		{}
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(Maticsoft.Model.ConPassword model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into ConPassword(");
			strSql.Append("pw_Title,pw_Detail,pw_ContentPwd,pw_inputTime,CategoryId,inputBy)");
			strSql.Append(" values (");
			strSql.Append("@pw_Title,@pw_Detail,@pw_ContentPwd,@pw_inputTime,@CategoryId,@inputBy)");
			// OLE DB binds parameters by position, not by name, so this array must list its
			// entries in the same order as the placeholders in the values clause above.
			OleDbParameter[] parameters = {
						new OleDbParameter("@pw_Title", OleDbType.VarChar,50),
						new OleDbParameter("@pw_Detail", OleDbType.VarChar,500),
						new OleDbParameter("@pw_ContentPwd", OleDbType.VarChar,500),
						new OleDbParameter("@pw_inputTime", OleDbType.Date),
						new OleDbParameter("@CategoryId", OleDbType.Integer,4),
						new OleDbParameter("@inputBy", OleDbType.Integer,4)};
			parameters[0].Value = model.pw_Title;
			parameters[1].Value = model.pw_Detail;
			parameters[2].Value = model.pw_ContentPwd;
			parameters[3].Value = model.pw_inputTime;
			parameters[4].Value = model.CategoryId;
			parameters[5].Value = model.inputBy;

			// A false result means the provider reported no inserted row. The generated pw_Id is
			// not read back, so a caller that needs it has to look it up separately.
			int rows=DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
			return rows > 0;
		}

		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Maticsoft.Model.ConPassword model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update ConPassword set ");
			strSql.Append("pw_Title=@pw_Title,");
			strSql.Append("pw_Detail=@pw_Detail,");
			strSql.Append("pw_ContentPwd=@pw_ContentPwd,");
			strSql.Append("pw_inputTime=@pw_inputTime,");
			strSql.Append("CategoryId=@CategoryId,");
			strSql.Append("inputBy=@inputBy");
			strSql.Append(" where pw_Id=@pw_Id");
			// @pw_Id comes last because its placeholder is last, in the where clause. Moving it
			// would shift every value onto the wrong column.
			OleDbParameter[] parameters = {
						new OleDbParameter("@pw_Title", OleDbType.VarChar,50),
						new OleDbParameter("@pw_Detail", OleDbType.VarChar,500),
						new OleDbParameter("@pw_ContentPwd", OleDbType.VarChar,500),
						new OleDbParameter("@pw_inputTime", OleDbType.Date),
						new OleDbParameter("@CategoryId", OleDbType.Integer,4),
						new OleDbParameter("@inputBy", OleDbType.Integer,4),
						new OleDbParameter("@pw_Id", OleDbType.Integer,4)};
			parameters[0].Value = model.pw_Title;
			parameters[1].Value = model.pw_Detail;
			parameters[2].Value = model.pw_ContentPwd;
			parameters[3].Value = model.pw_inputTime;
			parameters[4].Value = model.CategoryId;
			parameters[5].Value = model.inputBy;
			parameters[6].Value = model.pw_Id;

			// Returns false when no row has the given pw_Id. Every column is overwritten, so the
			// model must carry all current values, not just the changed ones.
			int rows=DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
			return rows > 0;
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(int pw_Id)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from ConPassword ");
			strSql.Append(" where pw_Id=@pw_Id");
			OleDbParameter[] parameters = {
						new OleDbParameter("@pw_Id", OleDbType.Integer,4)};
			parameters[0].Value = pw_Id;

			int rows=DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
			return rows > 0;
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Maticsoft.Model.ConPassword GetModel(int pw_Id)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select  top 1 pw_Id,pw_Title,pw_Detail,pw_ContentPwd,pw_inputTime,CategoryId,inputBy from ConPassword ");
			strSql.Append(" where pw_Id=@pw_Id");
			OleDbParameter[] parameters = {
						new OleDbParameter("@pw_Id", OleDbType.Integer,4)};
			parameters[0].Value = pw_Id;

			// The where clause matches the key, so at most one row is expected and top 1 only caps
			// the result. An empty result table gives null instead of a model.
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
		public Maticsoft.Model.ConPassword DataRowToModel(DataRow row)
		{
			Maticsoft.Model.ConPassword model=new Maticsoft.Model.ConPassword();
			// DBNull converts to an empty string, so a null column skips parsing and leaves the
			// model property at its default.
			if(row["pw_Id"].ToString()!="")
			{
				model.pw_Id=int.Parse(row["pw_Id"].ToString());
			}
			// String columns are copied without a check, so a null title, detail or pw_ContentPwd
			// arrives as an empty string.
			model.pw_Title=row["pw_Title"].ToString();
			model.pw_Detail=row["pw_Detail"].ToString();
			model.pw_ContentPwd=row["pw_ContentPwd"].ToString();
			if(row["pw_inputTime"].ToString()!="")
			{
				model.pw_inputTime=DateTime.Parse(row["pw_inputTime"].ToString());
			}
			if(row["CategoryId"].ToString()!="")
			{
				model.CategoryId=int.Parse(row["CategoryId"].ToString());
			}
			if(row["inputBy"].ToString()!="")
			{
				model.inputBy=int.Parse(row["inputBy"].ToString());
			}
			return model;
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select pw_Id,pw_Title,pw_Detail,pw_ContentPwd,pw_inputTime,CategoryId,inputBy ");
			strSql.Append(" FROM ConPassword ");
			// strWhere must not be null, because Trim is called on it, and blank or
			// whitespace-only input returns every row. The text is appended as raw SQL, so
			// "CategoryId=3" produces "... FROM ConPassword  where CategoryId=3".
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperSQL.Query(strSql.ToString());
		}

		#endregion  BasicMethod
	}
}
