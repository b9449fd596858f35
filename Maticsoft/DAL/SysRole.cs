/*
 * Reads and writes SysRole rows, one statement per method. Each method builds SQL text with
 * @-named placeholders, fills an OleDbParameter array in the same order and hands both to
 * DbHelperSQL, which opens a new connection for every call. GetModel passes its one row through
 * DataRowToModel to fill a Model.SysRole. Add, Update and Delete report success as "at least one
 * row affected". No state is kept between calls, so the methods can be called in any order.
 */
using System;
using System.Data;
using System.Text;
using System.Data.OleDb;
using Maticsoft.DBUtility;
namespace Maticsoft.DAL
{
	/// <summary>
	/// 数据访问类:SysRole
	/// </summary>
	public class SysRole
	{
		public SysRole()
		{}
		#region  BasicMethod

		/// <summary>
		/// 根据角色ID得到角色名称
		/// </summary>
		public string GetRoleNameById(int RoleId)
		{
			// An unknown RoleId gives no row, so GetSingle returns null and Convert.ToString turns
			// that into an empty string: the caller gets "" rather than null.
			OleDbParameter[] parameters = {
					new OleDbParameter("@RoleId", OleDbType.Integer,4)};
			parameters[0].Value = RoleId;
			return Convert.ToString(DbHelperSQL.GetSingle("select RoleName from SysRole where RoleId=@RoleId", parameters));
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(Maticsoft.Model.SysRole model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into SysRole(");
			// RoleId is left out of the column list, so the database assigns it; Add only reports
			// whether a row was inserted and does not return the new id.
			strSql.Append("RoleName,RoleDetail,Creator,CreateTime)");
			strSql.Append(" values (");
			strSql.Append("@RoleName,@RoleDetail,@Creator,@CreateTime)");
			OleDbParameter[] parameters = {
						new OleDbParameter("@RoleName", OleDbType.VarChar,50),
						new OleDbParameter("@RoleDetail", OleDbType.VarChar,500),
						new OleDbParameter("@Creator", OleDbType.Integer,4),
						new OleDbParameter("@CreateTime", OleDbType.Date)};
			// Null model values, such as a null Creator or CreateTime, are turned into DBNull by
			// DbHelperSQL.PrepareCommand and stored as database nulls.
			parameters[0].Value = model.RoleName;
			parameters[1].Value = model.RoleDetail;
			parameters[2].Value = model.Creator;
			parameters[3].Value = model.CreateTime;

			int rows=DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
			return rows > 0;
		}

		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Maticsoft.Model.SysRole model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update SysRole set ");
			strSql.Append("RoleName=@RoleName,");
			strSql.Append("RoleDetail=@RoleDetail,");
			strSql.Append("Creator=@Creator,");
			strSql.Append("CreateTime=@CreateTime");
			// Every column is overwritten from the model, so a null Creator clears the stored
			// value. A RoleId that matches no row gives false.
			strSql.Append(" where RoleId=@RoleId");
			OleDbParameter[] parameters = {
						new OleDbParameter("@RoleName", OleDbType.VarChar,50),
						new OleDbParameter("@RoleDetail", OleDbType.VarChar,500),
						new OleDbParameter("@Creator", OleDbType.Integer,4),
						new OleDbParameter("@CreateTime", OleDbType.Date),
						new OleDbParameter("@RoleId", OleDbType.Integer,4)};
			parameters[0].Value = model.RoleName;
			parameters[1].Value = model.RoleDetail;
			parameters[2].Value = model.Creator;
			parameters[3].Value = model.CreateTime;
			parameters[4].Value = model.RoleId;

			int rows=DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
			return rows > 0;
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(int RoleId)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from SysRole ");
			strSql.Append(" where RoleId=@RoleId");
			OleDbParameter[] parameters = {
						new OleDbParameter("@RoleId", OleDbType.Integer,4)};
			parameters[0].Value = RoleId;

			int rows=DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
			return rows > 0;
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Maticsoft.Model.SysRole GetModel(int RoleId)
		{
			StringBuilder strSql=new StringBuilder();
			// DbHelperSQL rewrites this "select  top 1 ..." into "select ... limit 1" before
			// running it.
			strSql.Append("select  top 1 RoleId,RoleName,RoleDetail,Creator,CreateTime from SysRole ");
			strSql.Append(" where RoleId=@RoleId");
			OleDbParameter[] parameters = {
						new OleDbParameter("@RoleId", OleDbType.Integer,4)};
			parameters[0].Value = RoleId;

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
		public Maticsoft.Model.SysRole DataRowToModel(DataRow row)
		{
			Maticsoft.Model.SysRole model=new Maticsoft.Model.SysRole();
			// A database null reads back as DBNull, whose ToString is "". These checks then skip
			// parsing, leaving RoleId at 0 and Creator and CreateTime null. RoleName and
			// RoleDetail become "" rather than null.
			if(row["RoleId"].ToString()!="")
			{
				model.RoleId=int.Parse(row["RoleId"].ToString());
			}
			model.RoleName=row["RoleName"].ToString();
			model.RoleDetail=row["RoleDetail"].ToString();
			if(row["Creator"].ToString()!="")
			{
				model.Creator=int.Parse(row["Creator"].ToString());
			}
			if(row["CreateTime"].ToString()!="")
			{
				// DateTime.Parse reads the value's text form, so it follows the current culture's
				// date format.
				model.CreateTime=DateTime.Parse(row["CreateTime"].ToString());
			}
			return model;
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select RoleId,RoleName,RoleDetail,Creator,CreateTime ");
			strSql.Append(" FROM SysRole ");
			// strWhere is appended as written after " where ", so it must be a complete SQL
			// condition. An empty or all-space string returns every row, and null throws at Trim.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperSQL.Query(strSql.ToString());
		}

		#endregion  BasicMethod
	}
}
