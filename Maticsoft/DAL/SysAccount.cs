/*
 * Handles SysAccount rows and the account-to-personnel lookups built on them. ValidationLogin
 * chains GetAccountIdByName into GetModel and then checks the stored fields in a fixed order to
 * produce a numeric result code. The id and name helpers run single-scalar queries against
 * SysAccount, SysPersonnel and SysPersonnelDept and turn a missing result into 0 or an empty
 * string. The remaining methods are key-based insert, update, delete and load, which follow the
 * same pattern as the other data-access classes.
 */
using System;
using System.Data;
using System.Text;
using System.Data.OleDb;
using Maticsoft.DBUtility;
namespace Maticsoft.DAL
{
	/// <summary>
	/// 数据访问类:SysAccount
	/// </summary>
	public class SysAccount
	{
		public SysAccount()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该帐号名
		/// </summary>
		public bool Exists(string AccountName)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from SysAccount");
			strSql.Append(" where AccountName=@AccountName");
			OleDbParameter[] parameters = {
					new OleDbParameter("@AccountName", OleDbType.VarChar,50)};
			parameters[0].Value = AccountName;

			// True when at least one account has exactly this name. Add does not call this check,
			// so a caller has to run it before inserting.
			return DbHelperSQL.Exists(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 登陆验证：0 帐号不存在，2 登陆密码错误，3 加密密码错误，4 帐号已禁用，1 通过
		/// </summary>
		public int ValidationLogin(string AccountName, string AccountLoginPwd, string AccountEnPwd)
		{
			// An unknown name gives id 0, and GetModel(0) yields null unless a row has
			// SysAccountId 0, which leads to result 0.
			Maticsoft.Model.SysAccount model = GetModel(GetAccountIdByName(AccountName));
			if (model == null)
			{
				return 0;
			}
			// String != is an exact ordinal comparison, so case and spacing must match the stored
			// value. A null stored password was converted to "" and therefore matches only an
			// empty input.
			if (model.AccountLoginPwd != AccountLoginPwd)
			{
				return 2;
			}
			// The second password is checked only after the login password matched, so result 3
			// always implies that result 2 did not apply.
			if (model.AccountEnPwd != AccountEnPwd)
			{
				return 3;
			}
			// Any IsValid other than 1, including a null column that left the model default,
			// counts as disabled. This check runs last, so wrong passwords are reported before a
			// disabled account.
			if (model.IsValid != 1)
			{
				return 4;
			}
			return 1;
		}

		/// <summary>
		/// 根据帐号名得到帐号ID（不存在为0）
		/// </summary>
		public int GetAccountIdByName(string AccountName)
		{
			OleDbParameter[] parameters = {
					new OleDbParameter("@AccountName", OleDbType.VarChar,50)};
			parameters[0].Value = AccountName;
			object obj = DbHelperSQL.GetSingle("select SysAccountId from SysAccount where AccountName=@AccountName", parameters);
			// A null scalar becomes 0, which GetModel and the callers treat as a missing account.
			return obj == null ? 0 : Convert.ToInt32(obj);
		}

		/// <summary>
		/// 根据帐号ID得到帐号名
		/// </summary>
		public string GetAccountNameById(int SysAccountId)
		{
			OleDbParameter[] parameters = {
					new OleDbParameter("@SysAccountId", OleDbType.Integer,4)};
			parameters[0].Value = SysAccountId;
			// Convert.ToString turns a null scalar into an empty string, so an unknown id gives ""
			// rather than null.
			return Convert.ToString(DbHelperSQL.GetSingle("select AccountName from SysAccount where SysAccountId=@SysAccountId", parameters));
		}

		/// <summary>
		/// 根据人员ID得到人员姓名
		/// </summary>
		public string GetPerNameByPerId(int PerId)
		{
			OleDbParameter[] parameters = {
					new OleDbParameter("@PerId", OleDbType.Integer,4)};
			parameters[0].Value = PerId;
			// Looks the name up directly in SysPersonnel. A missing PerId gives an empty string.
			return Convert.ToString(DbHelperSQL.GetSingle("select PerName from SysPersonnel where PerId=@PerId", parameters));
		}

		/// <summary>
		/// 根据帐号ID得到该帐号人员的姓名
		/// </summary>
		public string GetPerNameByAccountId(int SysAccountId)
		{
			OleDbParameter[] parameters = {
					new OleDbParameter("@SysAccountId", OleDbType.Integer,4)};
			parameters[0].Value = SysAccountId;
			// The comma join matches only accounts whose SysPerId points at an existing personnel
			// row. An account with no link, or with a broken link, gives "".
			return Convert.ToString(DbHelperSQL.GetSingle("select p.PerName from SysAccount a,SysPersonnel p where a.SysPerId=p.PerId and a.SysAccountId=@SysAccountId", parameters));
		}

		/// <summary>
		/// 根据人员ID得到其部门ID（没有为0）
		/// </summary>
		public int GetDeptIdByPerId(int PerId)
		{
			OleDbParameter[] parameters = {
					new OleDbParameter("@PerId", OleDbType.Integer,4)};
			parameters[0].Value = PerId;
			// A null result, such as for an unknown PerId, becomes 0. The Convert.ToInt32 step
			// expects a numeric DeptId.
			object obj = DbHelperSQL.GetSingle("select DeptId from SysPersonnel where PerId=@PerId", parameters);
			return obj == null ? 0 : Convert.ToInt32(obj);
		}

		/// <summary>
		/// 获得帐号列表及其人员所在部门名称
		/// </summary>
		public DataSet GetListDept(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			// Both password columns are left out of this listing. PerName and DeptName come from
			// the joined tables.
			strSql.Append("select a.SysAccountId,a.SysPerId,a.AccountName,a.AccountEmail,a.AccountPhone,a.AccountOrder,a.IsValid,a.CreateTime,p.PerName,d.DeptName ");
			// The left joins keep accounts that have no personnel row or no department, and those
			// accounts show null PerName and DeptName.
			strSql.Append(" FROM SysAccount a left join SysPersonnel p on a.SysPerId=p.PerId left join SysPersonnelDept d on p.DeptId=d.DeptId ");
			// strWhere goes in as raw SQL, so columns must be qualified with the aliases a, p or
			// d, as in "a.IsValid=1". A blank string returns every account.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperSQL.Query(strSql.ToString());
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(Maticsoft.Model.SysAccount model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into SysAccount(");
			strSql.Append("SysPerId,AccountName,AccountLoginPwd,AccountEnPwd,AccountEmail,AccountPhone,AccountOrder,IsValid,ExtValue1,ExtValue2,Creator,CreateTime)");
			strSql.Append(" values (");
			strSql.Append("@SysPerId,@AccountName,@AccountLoginPwd,@AccountEnPwd,@AccountEmail,@AccountPhone,@AccountOrder,@IsValid,@ExtValue1,@ExtValue2,@Creator,@CreateTime)");
			// The twelve entries follow the column order of the insert, because OLE DB binds
			// parameters by position.
			OleDbParameter[] parameters = {
						new OleDbParameter("@SysPerId", OleDbType.Integer,4),
						new OleDbParameter("@AccountName", OleDbType.VarChar,50),
						new OleDbParameter("@AccountLoginPwd", OleDbType.VarChar,50),
						new OleDbParameter("@AccountEnPwd", OleDbType.VarChar,50),
						new OleDbParameter("@AccountEmail", OleDbType.VarChar,50),
						new OleDbParameter("@AccountPhone", OleDbType.VarChar,50),
						new OleDbParameter("@AccountOrder", OleDbType.Integer,4),
						new OleDbParameter("@IsValid", OleDbType.Integer,4),
						new OleDbParameter("@ExtValue1", OleDbType.VarChar,50),
						new OleDbParameter("@ExtValue2", OleDbType.VarChar,50),
						new OleDbParameter("@Creator", OleDbType.Integer,4),
						new OleDbParameter("@CreateTime", OleDbType.Date)};
			parameters[0].Value = model.SysPerId;
			parameters[1].Value = model.AccountName;
			parameters[2].Value = model.AccountLoginPwd;
			parameters[3].Value = model.AccountEnPwd;
			parameters[4].Value = model.AccountEmail;
			parameters[5].Value = model.AccountPhone;
			parameters[6].Value = model.AccountOrder;
			parameters[7].Value = model.IsValid;
			parameters[8].Value = model.ExtValue1;
			parameters[9].Value = model.ExtValue2;
			parameters[10].Value = model.Creator;
			parameters[11].Value = model.CreateTime;

			// The new SysAccountId is not returned, so a caller that needs it can look it up by
			// name with GetAccountIdByName.
			int rows=DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
			return rows > 0;
		}

		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Maticsoft.Model.SysAccount model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update SysAccount set ");
			strSql.Append("SysPerId=@SysPerId,");
			strSql.Append("AccountName=@AccountName,");
			strSql.Append("AccountLoginPwd=@AccountLoginPwd,");
			strSql.Append("AccountEnPwd=@AccountEnPwd,");
			strSql.Append("AccountEmail=@AccountEmail,");
			strSql.Append("AccountPhone=@AccountPhone,");
			strSql.Append("AccountOrder=@AccountOrder,");
			strSql.Append("IsValid=@IsValid,");
			strSql.Append("ExtValue1=@ExtValue1,");
			strSql.Append("ExtValue2=@ExtValue2,");
			strSql.Append("Creator=@Creator,");
			strSql.Append("CreateTime=@CreateTime");
			strSql.Append(" where SysAccountId=@SysAccountId");
			// This is the insert list plus @SysAccountId at the end, which matches the position of
			// the where clause.
			OleDbParameter[] parameters = {
						new OleDbParameter("@SysPerId", OleDbType.Integer,4),
						new OleDbParameter("@AccountName", OleDbType.VarChar,50),
						new OleDbParameter("@AccountLoginPwd", OleDbType.VarChar,50),
						new OleDbParameter("@AccountEnPwd", OleDbType.VarChar,50),
						new OleDbParameter("@AccountEmail", OleDbType.VarChar,50),
						new OleDbParameter("@AccountPhone", OleDbType.VarChar,50),
						new OleDbParameter("@AccountOrder", OleDbType.Integer,4),
						new OleDbParameter("@IsValid", OleDbType.Integer,4),
						new OleDbParameter("@ExtValue1", OleDbType.VarChar,50),
						new OleDbParameter("@ExtValue2", OleDbType.VarChar,50),
						new OleDbParameter("@Creator", OleDbType.Integer,4),
						new OleDbParameter("@CreateTime", OleDbType.Date),
						new OleDbParameter("@SysAccountId", OleDbType.Integer,4)};
			// Every field is overwritten, including both passwords, Creator and CreateTime. The
			// model should therefore be loaded with GetModel and then modified, or stored values
			// will be replaced by defaults.
			parameters[0].Value = model.SysPerId;
			parameters[1].Value = model.AccountName;
			parameters[2].Value = model.AccountLoginPwd;
			parameters[3].Value = model.AccountEnPwd;
			parameters[4].Value = model.AccountEmail;
			parameters[5].Value = model.AccountPhone;
			parameters[6].Value = model.AccountOrder;
			parameters[7].Value = model.IsValid;
			parameters[8].Value = model.ExtValue1;
			parameters[9].Value = model.ExtValue2;
			parameters[10].Value = model.Creator;
			parameters[11].Value = model.CreateTime;
			parameters[12].Value = model.SysAccountId;

			int rows=DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
			return rows > 0;
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(int SysAccountId)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from SysAccount ");
			strSql.Append(" where SysAccountId=@SysAccountId");
			OleDbParameter[] parameters = {
						new OleDbParameter("@SysAccountId", OleDbType.Integer,4)};
			parameters[0].Value = SysAccountId;

			// Removes only the SysAccount row and leaves the linked SysPersonnel row in place.
			int rows=DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
			return rows > 0;
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Maticsoft.Model.SysAccount GetModel(int SysAccountId)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select  top 1 SysAccountId,SysPerId,AccountName,AccountLoginPwd,AccountEnPwd,AccountEmail,AccountPhone,AccountOrder,IsValid,ExtValue1,ExtValue2,Creator,CreateTime from SysAccount ");
			strSql.Append(" where SysAccountId=@SysAccountId");
			OleDbParameter[] parameters = {
						new OleDbParameter("@SysAccountId", OleDbType.Integer,4)};
			parameters[0].Value = SysAccountId;

			// No matching row returns null. ValidationLogin depends on this to report result 0.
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
		public Maticsoft.Model.SysAccount DataRowToModel(DataRow row)
		{
			Maticsoft.Model.SysAccount model=new Maticsoft.Model.SysAccount();
			// Null or blank numeric and date columns skip parsing and keep the model defaults. For
			// example, a null IsValid leaves the default value, which ValidationLogin treats as
			// disabled unless that default is 1.
			if(row["SysAccountId"].ToString()!="")
			{
				model.SysAccountId=int.Parse(row["SysAccountId"].ToString());
			}
			if(row["SysPerId"].ToString()!="")
			{
				model.SysPerId=int.Parse(row["SysPerId"].ToString());
			}
			model.AccountName=row["AccountName"].ToString();
			// Both password fields are copied verbatim as text. ValidationLogin compares them
			// exactly as stored.
			model.AccountLoginPwd=row["AccountLoginPwd"].ToString();
			model.AccountEnPwd=row["AccountEnPwd"].ToString();
			model.AccountEmail=row["AccountEmail"].ToString();
			model.AccountPhone=row["AccountPhone"].ToString();
			if(row["AccountOrder"].ToString()!="")
			{
				model.AccountOrder=int.Parse(row["AccountOrder"].ToString());
			}
			if(row["IsValid"].ToString()!="")
			{
				model.IsValid=int.Parse(row["IsValid"].ToString());
			}
			model.ExtValue1=row["ExtValue1"].ToString();
			model.ExtValue2=row["ExtValue2"].ToString();
			if(row["Creator"].ToString()!="")
			{
				model.Creator=int.Parse(row["Creator"].ToString());
			}
			if(row["CreateTime"].ToString()!="")
			{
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
			strSql.Append("select SysAccountId,SysPerId,AccountName,AccountLoginPwd,AccountEnPwd,AccountEmail,AccountPhone,AccountOrder,IsValid,ExtValue1,ExtValue2,Creator,CreateTime ");
			strSql.Append(" FROM SysAccount ");
			// Unlike GetListDept, this returns the password columns too. strWhere must be
			// non-null, and a blank value returns all rows.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperSQL.Query(strSql.ToString());
		}

		#endregion  BasicMethod
	}
}
