/*
 * Reads and writes SysRoleOper, the table that links an AccountId to a RoleId, with an ExtValue
 * string kept beside each link. Each method builds one statement with named placeholders, fills an
 * OleDbParameter array in the same order and runs it through DbHelperSQL on a connection of its
 * own. Single rows go through DataRowToModel into a Model.SysRoleOper. Changes and lookups of one
 * row are keyed by its SysOperId, while Exists and GetRoleListByRoleId search by account.
 */
using System;
using System.Data;
using System.Text;
using System.Data.OleDb;
using Maticsoft.DBUtility;
namespace Maticsoft.DAL
{
	/// <summary>
	/// 数据访问类:SysRoleOper
	/// </summary>
	public class SysRoleOper
	{
		public SysRoleOper()
		{}
		#region  BasicMethod

		/// <summary>
		/// 该帐号是否已有该角色
		/// </summary>
		public bool Exists(int AccountId, int RoleId)
		{
			StringBuilder strSql=new StringBuilder();
			// GetSingle returns count(1) as an int, and Exists is true for any count other than 0,
			// so duplicate links for the same pair still give true.
			strSql.Append("select count(1) from SysRoleOper");
			strSql.Append(" where AccountId=@AccountId and RoleId=@RoleId");
			OleDbParameter[] parameters = {
					new OleDbParameter("@AccountId", OleDbType.Integer,4),
					new OleDbParameter("@RoleId", OleDbType.Integer,4)};
			parameters[0].Value = AccountId;
			parameters[1].Value = RoleId;

			return DbHelperSQL.Exists(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 获得某帐号的角色
		/// </summary>
		public DataTable GetRoleListByRoleId(int AccountId)
		{
			// Despite the method's name, this filters by AccountId and returns every link row of
			// that account as the first table. An account with no roles gives an empty table, not
			// null.
			OleDbParameter[] parameters = {
					new OleDbParameter("@AccountId", OleDbType.Integer,4)};
			parameters[0].Value = AccountId;
			return DbHelperSQL.Query("select SysOperId,RoleId,AccountId,ExtValue FROM SysRoleOper where AccountId=@AccountId", parameters).Tables[0];
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(Maticsoft.Model.SysRoleOper model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into SysRoleOper(");
			// SysOperId is not inserted, so the database assigns it. Nothing here checks for an
			// existing account and role pair, so Add can create duplicates unless Exists is called
			// first.
			strSql.Append("RoleId,AccountId,ExtValue)");
			strSql.Append(" values (");
			strSql.Append("@RoleId,@AccountId,@ExtValue)");
			OleDbParameter[] parameters = {
						new OleDbParameter("@RoleId", OleDbType.Integer,4),
						new OleDbParameter("@AccountId", OleDbType.Integer,4),
						new OleDbParameter("@ExtValue", OleDbType.VarChar,50)};
			parameters[0].Value = model.RoleId;
			parameters[1].Value = model.AccountId;
			parameters[2].Value = model.ExtValue;

			int rows=DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
			return rows > 0;
		}

		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Maticsoft.Model.SysRoleOper model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update SysRoleOper set ");
			strSql.Append("RoleId=@RoleId,");
			strSql.Append("AccountId=@AccountId,");
			strSql.Append("ExtValue=@ExtValue");
			// The row is found by SysOperId, and RoleId and AccountId are rewritten as well, so
			// one call can move a link to another account or role. False means no row had that
			// SysOperId.
			strSql.Append(" where SysOperId=@SysOperId");
			OleDbParameter[] parameters = {
						new OleDbParameter("@RoleId", OleDbType.Integer,4),
						new OleDbParameter("@AccountId", OleDbType.Integer,4),
						new OleDbParameter("@ExtValue", OleDbType.VarChar,50),
						new OleDbParameter("@SysOperId", OleDbType.Integer,4)};
			parameters[0].Value = model.RoleId;
			parameters[1].Value = model.AccountId;
			parameters[2].Value = model.ExtValue;
			parameters[3].Value = model.SysOperId;

			int rows=DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
			return rows > 0;
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(int SysOperId)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from SysRoleOper ");
			// Removes one link row by its SysOperId, not every role of an account.
			strSql.Append(" where SysOperId=@SysOperId");
			OleDbParameter[] parameters = {
						new OleDbParameter("@SysOperId", OleDbType.Integer,4)};
			parameters[0].Value = SysOperId;

			int rows=DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
			return rows > 0;
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Maticsoft.Model.SysRoleOper GetModel(int SysOperId)
		{
			StringBuilder strSql=new StringBuilder();
			// DbHelperSQL turns the top 1 into limit 1. When no row matches, the method returns
			// null.
			strSql.Append("select  top 1 SysOperId,RoleId,AccountId,ExtValue from SysRoleOper ");
			strSql.Append(" where SysOperId=@SysOperId");
			OleDbParameter[] parameters = {
						new OleDbParameter("@SysOperId", OleDbType.Integer,4)};
			parameters[0].Value = SysOperId;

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
		public Maticsoft.Model.SysRoleOper DataRowToModel(DataRow row)
		{
			Maticsoft.Model.SysRoleOper model=new Maticsoft.Model.SysRoleOper();
			// Database nulls read as empty text, so these guards leave the int fields at 0.
			// ExtValue becomes "" rather than null.
			if(row["SysOperId"].ToString()!="")
			{
				model.SysOperId=int.Parse(row["SysOperId"].ToString());
			}
			if(row["RoleId"].ToString()!="")
			{
				model.RoleId=int.Parse(row["RoleId"].ToString());
			}
			if(row["AccountId"].ToString()!="")
			{
				model.AccountId=int.Parse(row["AccountId"].ToString());
			}
			model.ExtValue=row["ExtValue"].ToString();
			return model;
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select SysOperId,RoleId,AccountId,ExtValue ");
			strSql.Append(" FROM SysRoleOper ");
			// strWhere goes into the statement as written. An empty or all-space string gives
			// every row, and null throws at Trim.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperSQL.Query(strSql.ToString());
		}

		#endregion  BasicMethod
	}
}
