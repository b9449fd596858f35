/*
 * Reads and writes department rows in SysPersonnelDept through DbHelperSQL: a check by code,
 * insert, update and delete keyed by DeptId, a single-row fetch, and an unordered list query.
 * GetModel passes its one row to DataRowToModel, which turns null columns into defaults, while
 * GetList returns the raw DataSet. Insert and update send OleDb parameters whose order must follow
 * the placeholders in the SQL text, and each write reports success as at least one affected row.
 */
using System;
using System.Data;
using System.Text;
using System.Data.OleDb;
using Maticsoft.DBUtility;
namespace Maticsoft.DAL
{
	/// <summary>
	/// 数据访问类:SysPersonnelDept
	/// </summary>
	public class SysPersonnelDept
	{
		public SysPersonnelDept()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该部门编码
		/// </summary>
		public bool Exists(string DeptCode)
		{
			// This is keyed on DeptCode and returns DbHelperSQL.Exists's result for the count, so
			// it says nothing about whether a given DeptId exists.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from SysPersonnelDept");
			strSql.Append(" where DeptCode=@DeptCode");
			OleDbParameter[] parameters = {
					new OleDbParameter("@DeptCode", OleDbType.VarChar,50)};
			parameters[0].Value = DeptCode;

			return DbHelperSQL.Exists(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(Maticsoft.Model.SysPersonnelDept model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into SysPersonnelDept(");
			strSql.Append("DeptCode,DeptName,DeptDesc,SuperDeptId,DeptOrder,IsValid,Remark,ExtValue1,ExtValue2)");
			strSql.Append(" values (");
			strSql.Append("@DeptCode,@DeptName,@DeptDesc,@SuperDeptId,@DeptOrder,@IsValid,@Remark,@ExtValue1,@ExtValue2)");
			// Entries follow the insert's column order one to one because OleDb binds by position.
			// DeptId is not supplied, and Add returns only true or false, so the new key is not
			// reported.
			OleDbParameter[] parameters = {
						new OleDbParameter("@DeptCode", OleDbType.VarChar,50),
						new OleDbParameter("@DeptName", OleDbType.VarChar,50),
						new OleDbParameter("@DeptDesc", OleDbType.VarChar,500),
						new OleDbParameter("@SuperDeptId", OleDbType.Integer,4),
						new OleDbParameter("@DeptOrder", OleDbType.Integer,4),
						new OleDbParameter("@IsValid", OleDbType.Integer,4),
						new OleDbParameter("@Remark", OleDbType.VarChar,500),
						new OleDbParameter("@ExtValue1", OleDbType.VarChar,50),
						new OleDbParameter("@ExtValue2", OleDbType.VarChar,50)};
			parameters[0].Value = model.DeptCode;
			parameters[1].Value = model.DeptName;
			parameters[2].Value = model.DeptDesc;
			parameters[3].Value = model.SuperDeptId;
			parameters[4].Value = model.DeptOrder;
			parameters[5].Value = model.IsValid;
			parameters[6].Value = model.Remark;
			parameters[7].Value = model.ExtValue1;
			parameters[8].Value = model.ExtValue2;

			int rows=DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
			return rows > 0;
		}

		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Maticsoft.Model.SysPersonnelDept model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update SysPersonnelDept set ");
			strSql.Append("DeptCode=@DeptCode,");
			strSql.Append("DeptName=@DeptName,");
			strSql.Append("DeptDesc=@DeptDesc,");
			strSql.Append("SuperDeptId=@SuperDeptId,");
			strSql.Append("DeptOrder=@DeptOrder,");
			strSql.Append("IsValid=@IsValid,");
			strSql.Append("Remark=@Remark,");
			strSql.Append("ExtValue1=@ExtValue1,");
			strSql.Append("ExtValue2=@ExtValue2");
			strSql.Append(" where DeptId=@DeptId");
			// The first nine entries mirror the set list, and @DeptId comes last to match the
			// trailing where clause. With positional binding, reordering either side writes values
			// into the wrong columns.
			OleDbParameter[] parameters = {
						new OleDbParameter("@DeptCode", OleDbType.VarChar,50),
						new OleDbParameter("@DeptName", OleDbType.VarChar,50),
						new OleDbParameter("@DeptDesc", OleDbType.VarChar,500),
						new OleDbParameter("@SuperDeptId", OleDbType.Integer,4),
						new OleDbParameter("@DeptOrder", OleDbType.Integer,4),
						new OleDbParameter("@IsValid", OleDbType.Integer,4),
						new OleDbParameter("@Remark", OleDbType.VarChar,500),
						new OleDbParameter("@ExtValue1", OleDbType.VarChar,50),
						new OleDbParameter("@ExtValue2", OleDbType.VarChar,50),
						new OleDbParameter("@DeptId", OleDbType.Integer,4)};
			parameters[0].Value = model.DeptCode;
			parameters[1].Value = model.DeptName;
			parameters[2].Value = model.DeptDesc;
			parameters[3].Value = model.SuperDeptId;
			parameters[4].Value = model.DeptOrder;
			parameters[5].Value = model.IsValid;
			parameters[6].Value = model.Remark;
			parameters[7].Value = model.ExtValue1;
			parameters[8].Value = model.ExtValue2;
			parameters[9].Value = model.DeptId;

			int rows=DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
			// All columns, including DeptCode and SuperDeptId, are overwritten from the model; a
			// DeptId with no row returns false.
			return rows > 0;
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(int DeptId)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from SysPersonnelDept ");
			strSql.Append(" where DeptId=@DeptId");
			OleDbParameter[] parameters = {
						new OleDbParameter("@DeptId", OleDbType.Integer,4)};
			parameters[0].Value = DeptId;

			int rows=DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
			// Only this department's row is removed, and rows whose SuperDeptId holds this DeptId
			// are not touched; a missing DeptId returns false.
			return rows > 0;
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Maticsoft.Model.SysPersonnelDept GetModel(int DeptId)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select  top 1 DeptId,DeptCode,DeptName,DeptDesc,SuperDeptId,DeptOrder,IsValid,Remark,ExtValue1,ExtValue2 from SysPersonnelDept ");
			strSql.Append(" where DeptId=@DeptId");
			OleDbParameter[] parameters = {
						new OleDbParameter("@DeptId", OleDbType.Integer,4)};
			parameters[0].Value = DeptId;

			DataSet ds=DbHelperSQL.Query(strSql.ToString(),parameters);
			// The filter is on the key with top 1, so at most one row comes back; none gives null.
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
		public Maticsoft.Model.SysPersonnelDept DataRowToModel(DataRow row)
		{
			Maticsoft.Model.SysPersonnelDept model=new Maticsoft.Model.SysPersonnelDept();
			// Empty text from a null column skips int.Parse and leaves the field at its default,
			// while string columns take the empty string directly; a non-numeric value in an int
			// column makes int.Parse throw.
			if(row["DeptId"].ToString()!="")
			{
				model.DeptId=int.Parse(row["DeptId"].ToString());
			}
			model.DeptCode=row["DeptCode"].ToString();
			model.DeptName=row["DeptName"].ToString();
			model.DeptDesc=row["DeptDesc"].ToString();
			// The same empty check covers SuperDeptId, DeptOrder and IsValid, so a null in any of
			// them keeps the model's own default rather than a parsed value.
			if(row["SuperDeptId"].ToString()!="")
			{
				model.SuperDeptId=int.Parse(row["SuperDeptId"].ToString());
			}
			if(row["DeptOrder"].ToString()!="")
			{
				model.DeptOrder=int.Parse(row["DeptOrder"].ToString());
			}
			if(row["IsValid"].ToString()!="")
			{
				model.IsValid=int.Parse(row["IsValid"].ToString());
			}
			model.Remark=row["Remark"].ToString();
			model.ExtValue1=row["ExtValue1"].ToString();
			model.ExtValue2=row["ExtValue2"].ToString();
			return model;
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select DeptId,DeptCode,DeptName,DeptDesc,SuperDeptId,DeptOrder,IsValid,Remark,ExtValue1,ExtValue2 ");
			strSql.Append(" FROM SysPersonnelDept ");
			// strWhere must not be null. A blank value selects all departments, and since no order
			// by is added, rows come back in whatever order the database returns.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperSQL.Query(strSql.ToString());
		}

		#endregion  BasicMethod
	}
}
