/*
 * Maps the SysPersonnel table to model objects through DbHelperSQL, covering existence checks by
 * PerId or PerNo, insert, update, single and batch delete, and list queries. Insert and update
 * build OleDb parameter arrays whose order must track the placeholder order in the SQL text,
 * because OleDb binds by position. Add returns the new key from the same command, while Update and
 * the deletes report success as a positive affected-row count. GetModel copies one row into a
 * model field by field, and the GetList overloads return raw DataSets built from caller-supplied
 * where and order text.
 */
using System;
using System.Data;
using System.Text;
using System.Data.OleDb;
using Maticsoft.DBUtility;
namespace Maticsoft.DAL
{
	/// <summary>
	/// 数据访问类:SysPersonnel
	/// </summary>
	public class SysPersonnel
	{
		public SysPersonnel(){ }

        #region  BasicMethod
        /// <summary>
        /// 得到最大ID
        /// </summary>
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("PerId", "SysPersonnel"); 
		}

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int PerId)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from SysPersonnel");
			strSql.Append(" where PerId=@PerId");
			OleDbParameter[] parameters = {
					new OleDbParameter("@PerId", OleDbType.Integer,4)			};
			parameters[0].Value = PerId;

			return DbHelperSQL.Exists(strSql.ToString(),parameters);
		}
        /// <summary>
        /// This runs the same count query as the PerId overload but matches on the personnel
        /// number, a VarChar of up to 20 characters. The overloads differ only in parameter type,
        /// so an int argument selects the PerId check and a string argument selects the PerNo
        /// check.
        /// </summary>
        public bool Exists(string PerNo)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from SysPersonnel");
            strSql.Append(" where PerNo=@PerNo");
            OleDbParameter[] parameters = {
					new OleDbParameter("@PerNo", OleDbType.VarChar,20)			};
            parameters[0].Value = PerNo;

            return DbHelperSQL.Exists(strSql.ToString(), parameters);
        }


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int  Add(Maticsoft.Model.SysPersonnel model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into SysPersonnel(");
			strSql.Append("DeptId,PerNo,PerName,PerSex,PerBirthday,PerNation,PerNativePlace,Remark,Creator,CreateTime,ExtValue1,ExtValue2)");
			strSql.Append(" values (");
            strSql.Append("@DeptId,@PerNo,@PerName,@PerSex,@PerBirthday,@PerNation,@PerNativePlace,@Remark,@Creator,@CreateTime,@ExtValue1,@ExtValue2)");
            // The identity select is appended so that the scalar GetSingle returns is the key of
            // the row just inserted, and Add passes it back.
            strSql.Append(";select @@IDENTITY");
			// The parameter order matches the insert's column list one to one. OleDb ignores the
			// names when binding, so moving an entry without moving its column writes values into
			// the wrong fields.
			OleDbParameter[] parameters = {
					new OleDbParameter("@DeptId", OleDbType.Integer,4),
					new OleDbParameter("@PerNo", OleDbType.VarChar,20),
					new OleDbParameter("@PerName", OleDbType.VarChar,500),
					new OleDbParameter("@PerSex", OleDbType.VarChar,5),
					new OleDbParameter("@PerBirthday", OleDbType.Date),
					new OleDbParameter("@PerNation", OleDbType.VarChar,50),
					new OleDbParameter("@PerNativePlace", OleDbType.VarChar,50),
					new OleDbParameter("@Remark", OleDbType.VarChar,500),
					new OleDbParameter("@Creator", OleDbType.Integer,4),
					new OleDbParameter("@CreateTime", OleDbType.Date),
					new OleDbParameter("@ExtValue1", OleDbType.VarChar,500),
					new OleDbParameter("@ExtValue2", OleDbType.VarChar,500)};
			parameters[0].Value = model.DeptId;
			parameters[1].Value = model.PerNo;
			parameters[2].Value = model.PerName;
			parameters[3].Value = model.PerSex;
			parameters[4].Value = model.PerBirthday;
			parameters[5].Value = model.PerNation;
			parameters[6].Value = model.PerNativePlace;
			parameters[7].Value = model.Remark;
			parameters[8].Value = model.Creator;
			parameters[9].Value = model.CreateTime;
			parameters[10].Value = model.ExtValue1;
			parameters[11].Value = model.ExtValue2;

            // A null scalar yields 0. Any other value goes through Convert.ToInt32, so a returned
            // 42 of any numeric type becomes 42.
            object obj = DbHelperSQL.GetSingle(strSql.ToString(), parameters);
            if (obj == null)
            {
                return 0;
            }
            else
            {
                return Convert.ToInt32(obj);
            }
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Maticsoft.Model.SysPersonnel model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update SysPersonnel set ");
			strSql.Append("DeptId=@DeptId,");
			strSql.Append("PerNo=@PerNo,");
			strSql.Append("PerName=@PerName,");
			strSql.Append("PerSex=@PerSex,");
			strSql.Append("PerBirthday=@PerBirthday,");
			strSql.Append("PerNation=@PerNation,");
			strSql.Append("PerNativePlace=@PerNativePlace,");
			strSql.Append("Remark=@Remark,");
			strSql.Append("Creator=@Creator,");
			strSql.Append("CreateTime=@CreateTime,");
			strSql.Append("ExtValue1=@ExtValue1,");
			strSql.Append("ExtValue2=@ExtValue2");
			strSql.Append(" where PerId=@PerId");
			// @PerId comes last because the where clause follows the set list in the SQL text.
			// Every column is overwritten, so the model must carry all current values, not only
			// the changed ones.
			OleDbParameter[] parameters = {
					new OleDbParameter("@DeptId", OleDbType.Integer,4),
					new OleDbParameter("@PerNo", OleDbType.VarChar,20),
					new OleDbParameter("@PerName", OleDbType.VarChar,500),
					new OleDbParameter("@PerSex", OleDbType.VarChar,5),
					new OleDbParameter("@PerBirthday", OleDbType.Date),
					new OleDbParameter("@PerNation", OleDbType.VarChar,50),
					new OleDbParameter("@PerNativePlace", OleDbType.VarChar,50),
					new OleDbParameter("@Remark", OleDbType.VarChar,500),
					new OleDbParameter("@Creator", OleDbType.Integer,4),
					new OleDbParameter("@CreateTime", OleDbType.Date),
					new OleDbParameter("@ExtValue1", OleDbType.VarChar,500),
					new OleDbParameter("@ExtValue2", OleDbType.VarChar,500),
					new OleDbParameter("@PerId", OleDbType.Integer,4)};
			parameters[0].Value = model.DeptId;
			parameters[1].Value = model.PerNo;
			parameters[2].Value = model.PerName;
			parameters[3].Value = model.PerSex;
			parameters[4].Value = model.PerBirthday;
			parameters[5].Value = model.PerNation;
			parameters[6].Value = model.PerNativePlace;
			parameters[7].Value = model.Remark;
			parameters[8].Value = model.Creator;
			parameters[9].Value = model.CreateTime;
			parameters[10].Value = model.ExtValue1;
			parameters[11].Value = model.ExtValue2;
			parameters[12].Value = model.PerId;

			int rows=DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
			// Zero affected rows gives false, for example when no record has this PerId.
			if (rows > 0)
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(int PerId)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from SysPersonnel ");
			strSql.Append(" where PerId=@PerId");
			OleDbParameter[] parameters = {
					new OleDbParameter("@PerId", OleDbType.Integer,4)			};
			parameters[0].Value = PerId;

			// A PerId with no matching row deletes nothing and returns false.
			int rows=DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
			if (rows > 0)
			{
				return true;
			}
			else
			{
				return false;
			}
		}
		/// <summary>
		/// 批量删除数据
		/// </summary>
		public bool DeleteList(string PerIdlist )
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from SysPersonnel ");
			// PerIdlist is a comma-separated list of integers, and each entry is trimmed and
			// parsed. For example, "3, 5,7" becomes where PerId in (@PerId0,@PerId1,@PerId2) with
			// values 3, 5 and 7. An empty string or a trailing comma leaves an empty entry, and
			// int.Parse then throws before any SQL runs.
			string[] ids = PerIdlist.Split(',');
			OleDbParameter[] parameters = new OleDbParameter[ids.Length];
			strSql.Append(" where PerId in (");
			for (int i = 0; i < ids.Length; i++)
			{
				if (i > 0)
				{
					strSql.Append(",");
				}
				// Each placeholder is numbered by its index so the names stay distinct, and
				// parameters[i] is filled in the same order to keep the positional binding
				// aligned.
				strSql.Append("@PerId" + i);
				parameters[i] = new OleDbParameter("@PerId" + i, OleDbType.Integer, 4);
				parameters[i].Value = int.Parse(ids[i].Trim());
			}
			strSql.Append(")  ");
			int rows=DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
			if (rows > 0)
			{
				// Returns true when at least one listed PerId existed, even if others did not.
				return true;
			}
			else
			{
				return false;
			}
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Maticsoft.Model.SysPersonnel GetModel(int PerId)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select  top 1 PerId,DeptId,PerNo,PerName,PerSex,PerBirthday,PerNation,PerNativePlace,Remark,Creator,CreateTime,ExtValue1,ExtValue2 from SysPersonnel ");
			strSql.Append(" where PerId=@PerId");
			OleDbParameter[] parameters = {
					new OleDbParameter("@PerId", OleDbType.Integer,4)			};
			parameters[0].Value = PerId;

			// The model is created before the query but returned only when a row exists; with no
			// row the method returns null.
			Maticsoft.Model.SysPersonnel model=new Maticsoft.Model.SysPersonnel();
			DataSet ds=DbHelperSQL.Query(strSql.ToString(),parameters);
			if(ds.Tables[0].Rows.Count>0)
			{
				// Fields are read straight from the first row rather than through a row mapper. A
				// null column gives an empty string, and these checks use that to leave numeric
				// and date fields at their defaults.
				if(ds.Tables[0].Rows[0]["PerId"].ToString()!="")
				{
					model.PerId=int.Parse(ds.Tables[0].Rows[0]["PerId"].ToString());
				}
				if(ds.Tables[0].Rows[0]["DeptId"].ToString()!="")
				{
					model.DeptId=int.Parse(ds.Tables[0].Rows[0]["DeptId"].ToString());
				}
				model.PerNo=ds.Tables[0].Rows[0]["PerNo"].ToString();
				model.PerName=ds.Tables[0].Rows[0]["PerName"].ToString();
				model.PerSex=ds.Tables[0].Rows[0]["PerSex"].ToString();
				if(ds.Tables[0].Rows[0]["PerBirthday"].ToString()!="")
				{
					// Dates go through ToString and then DateTime.Parse, so both steps use the
					// current culture's format.
					model.PerBirthday=DateTime.Parse(ds.Tables[0].Rows[0]["PerBirthday"].ToString());
				}
				model.PerNation=ds.Tables[0].Rows[0]["PerNation"].ToString();
				model.PerNativePlace=ds.Tables[0].Rows[0]["PerNativePlace"].ToString();
				model.Remark=ds.Tables[0].Rows[0]["Remark"].ToString();
				if(ds.Tables[0].Rows[0]["Creator"].ToString()!="")
				{
					model.Creator=int.Parse(ds.Tables[0].Rows[0]["Creator"].ToString());
				}
				if(ds.Tables[0].Rows[0]["CreateTime"].ToString()!="")
				{
					model.CreateTime=DateTime.Parse(ds.Tables[0].Rows[0]["CreateTime"].ToString());
				}
				model.ExtValue1=ds.Tables[0].Rows[0]["ExtValue1"].ToString();
				model.ExtValue2=ds.Tables[0].Rows[0]["ExtValue2"].ToString();
				return model;
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select PerId,DeptId,PerNo,PerName,PerSex,PerBirthday,PerNation,PerNativePlace,Remark,Creator,CreateTime,ExtValue1,ExtValue2 ");
			strSql.Append(" FROM SysPersonnel ");
			// strWhere must not be null. A blank value returns every row in no specified order;
			// any other text is placed after where unchanged.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperSQL.Query(strSql.ToString());
		}

		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		public DataSet GetList(int Top,string strWhere,string filedOrder)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ");
			// A Top of 0 or less drops the limit, while Top 10 yields "select  top 10 PerId,...".
			if(Top>0)
			{
				strSql.Append(" top "+Top.ToString());
			}
			strSql.Append(" PerId,DeptId,PerNo,PerName,PerSex,PerBirthday,PerNation,PerNativePlace,Remark,Creator,CreateTime,ExtValue1,ExtValue2 ");
			strSql.Append(" FROM SysPersonnel ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// order by is always appended, so filedOrder must name at least one column; an empty
			// value leaves the statement ending in order by.
			strSql.Append(" order by " + filedOrder);
			return DbHelperSQL.Query(strSql.ToString());
		}

		#endregion  BasicMethod
	}
}
