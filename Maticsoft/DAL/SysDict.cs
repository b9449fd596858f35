/*
 * Maintains the SysDict table and reads its detail rows from SysDictDetail. Lookups by id or type
 * load the whole joined or detail table and then filter it in memory with DataTable.Select. A
 * CreateDataTable overload copies the matching rows into a new typed table: one shape carries the
 * dictionary and detail columns together, and the other carries detail columns only. The write
 * methods build parameterized statements. Add returns the generated key, while Update, Delete and
 * DeleteList report whether any row was affected.
 */
using System;
using System.Text;
using System.Data;
using System.Data.OleDb;
using Maticsoft.Model;
using Maticsoft.DBUtility;

namespace Maticsoft.DAL
{
	/// <summary>
	/// 数据访问类:SysDict
	/// </summary>
	public class SysDict
	{
		public SysDict()
		{}
        #region  BasicMethod

        /// <summary>
        /// 得到新的ID号
        /// </summary>
        public int GetMaxId()
        {
            // Passes the key column and table name to DbHelperSQL.GetMaxID. Add does not use this
            // value and reads @@IDENTITY instead.
            return DbHelperSQL.GetMaxID("SysDictId", "SysDict");
        }
        /// <summary>
        /// True when any dictionary already uses this name, so a caller can reject a duplicate
        /// before calling Add or Update.
        /// </summary>
        public bool IsExistDictName(string dictName)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from SysDict");
            strSql.Append(" where dictName=@dictName");
            OleDbParameter[] parameters = {
					new OleDbParameter("@dictName", OleDbType.VarChar,50)			};
            parameters[0].Value = dictName;

            return DbHelperSQL.Exists(strSql.ToString(), parameters);
        }

        /// <summary>
        /// Same count check as the name lookup, but on dictType, which GetDictIdByDictType and
        /// GetDictDtl(string) use as a lookup key.
        /// </summary>
        public bool IsExistDictType(string dictType)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from SysDict");
            strSql.Append(" where dictType=@dictType");
            OleDbParameter[] parameters = {
					new OleDbParameter("@dictType", OleDbType.VarChar,50)			};
            parameters[0].Value = dictType;

            return DbHelperSQL.Exists(strSql.ToString(), parameters);
        }

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int SysDictId)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from SysDict");
			strSql.Append(" where SysDictId=@SysDictId");
			OleDbParameter[] parameters = {
					new OleDbParameter("@SysDictId", OleDbType.Integer,4)			};
			parameters[0].Value = SysDictId;

			return DbHelperSQL.Exists(strSql.ToString(),parameters);
		}
        /// <summary>
        /// 根据dictType得到SysDictId
        /// </summary>
        public int GetDictIdByDictType(string dictType)
        {
            string sql = "select SysDictId from SysDict where DictType=@DictType";
            OleDbParameter[] parameters = {
					new OleDbParameter("@DictType", OleDbType.VarChar,50)			};
            // A null type is sent as an empty string.
            parameters[0].Value = dictType ?? "";
            // A missing row makes GetSingle return null, which becomes a boxed 0. The unboxing
            // cast expects the scalar to be a boxed int.
            return (int)(DbHelperSQL.GetSingle(sql, parameters) ?? 0);
        }

        /// <summary>
        /// 获得所有字典的值
        /// </summary>
        public DataTable GetDictDtl()
        {
            // The inner join keeps only pairs where both the dictionary and the detail row have
            // IsValid = 1, so disabled entries never reach the filtered overloads.
            string sql = @"select a.SysDictId,a.DictType,a.DictName,a.DictDesc,a.DictOrder,a.IsValid,a.Creator,a.CreateTime, 
                            b.SysDictDtlId,b.DictDtlItem,b.DictDtlValue1,b.DictDtlValue2,b.DictDtlOrder,b.ExtValue1,b.ExtValue2
                            from SysDict a,SysDictDetail b where a.SysDictId=b.SysDictId and a.IsValid=1 and b.IsValid=1 ";
            return DbHelperSQL.Query(sql).Tables[0];
        }
        /// <summary>
        /// 根据dictid获得字典的值
        /// </summary>
        public DataTable GetDictDtl(int dictId)
        {

            DataTable dtl = GetDictDtl();
            // The id is concatenated into a DataTable filter expression, so 5 gives "SysDictId=5".
            // The full joined table is fetched again on every call.
            DataRow[] dataRows = dtl.Select("SysDictId=" + dictId);
            return CreateDataTable(dataRows);
        }
        /// <summary>
        /// 根据dictType得到字典的值
        /// </summary>
        public DataTable GetDictDtl(string dictType)
        {
            DataTable dtl = GetDictDtl();
            // Single quotes are doubled so that the value stays one string literal in the filter
            // expression. For example, O'Brien becomes DictType='O''Brien'.
            DataRow[] dataRows = dtl.Select(" DictType='" + (dictType ?? "").Replace("'", "''") + "'");
            return CreateDataTable(dataRows);
        }
        /// <summary>
        /// 获得所有字典的值
        /// </summary>
        public DataTable GetDictDetailInfo()
        {
            // Unlike GetDictDtl, this reads detail rows without a join or IsValid filter, so
            // disabled entries are included.
            string sql = @"SELECT SysDictDtlId,SysDictId,DictDtlItem,DictDtlValue1,DictDtlValue2,DictDtlOrder,IsValid,ExtValue1,ExtValue2 FROM SysDictDetail";
            return DbHelperSQL.Query(sql).Tables[0];
        }
        /// <summary>
        /// 根据dictid获得字典的值
        /// </summary>
        public DataTable GetDictDetailInfo(int dictId)
        {
            DataTable dtl = GetDictDetailInfo();
            // Filters in memory, so a dictId that has no details gives an empty table that still
            // has all columns.
            DataRow[] dataRows = dtl.Select(" SysDictId=" + dictId);
            return CreateDataTable(dataRows, 1);
        }
        /// <summary>
        /// 根据dictType得到字典的值
        /// </summary>
        public DataTable GetDictDetailInfo(string dictType)
        {
            // An unknown type gives id 0, so only detail rows whose SysDictId is 0 would match the
            // filter below.
            int dictId =GetDictIdByDictType(dictType);
            DataTable allDict = GetDictDetailInfo();
            DataRow[] dataRows = allDict.Select(" SysDictId=" + dictId);

            return CreateDataTable(dataRows, 1);
        }
        /// <summary>
        /// Builds the detail-only shape used by GetDictDetailInfo. The rows have to be copied
        /// because a DataRow belongs to the table it came from and cannot be added to another table
        /// directly.
        /// </summary>
        protected DataTable CreateDataTable(DataRow[] dataRows, int temp)
        {
            DataTable dt1 = new DataTable();
            dt1.Columns.Add("SysDictDtlId", typeof(int));
            dt1.Columns.Add("SysDictId", typeof(int));
            dt1.Columns.Add("DictDtlItem", typeof(string));
            dt1.Columns.Add("DictDtlValue1", typeof(string));
            dt1.Columns.Add("DictDtlValue2", typeof(string));
            dt1.Columns.Add("DictDtlOrder", typeof(int));
            dt1.Columns.Add("IsValid", typeof(int));
            dt1.Columns.Add("ExtValue1", typeof(string));
            dt1.Columns.Add("ExtValue2", typeof(string));
            foreach (DataRow dr in dataRows)
            {
                DataRow dr2 = dt1.NewRow();

                // Every source column read here must exist in the queried table. DBNull values
                // copy across unchanged.
                dr2["SysDictDtlId"] = dr["SysDictDtlId"];
                dr2["SysDictId"] = dr["SysDictId"];
                dr2["DictDtlItem"] = dr["DictDtlItem"];
                dr2["DictDtlValue1"] = dr["DictDtlValue1"];
                dr2["DictDtlValue2"] = dr["DictDtlValue2"];
                dr2["DictDtlOrder"] = dr["DictDtlOrder"];
                dr2["IsValid"] = dr["IsValid"];
                dr2["ExtValue1"] = dr["ExtValue1"];
                dr2["ExtValue2"] = dr["ExtValue2"];
                dt1.Rows.Add(dr2);
            }
            return dt1;

        }
        /// <summary>
        /// Builds the combined dictionary-plus-detail shape used by GetDictDtl. The column names
        /// must match those selected in GetDictDtl(), because each row is copied by name.
        /// </summary>
        protected DataTable CreateDataTable(DataRow[] dataRows)
        {
            DataTable dt1 = new DataTable();

            dt1.Columns.Add("SysDictId", typeof(int));
            dt1.Columns.Add("DictType", typeof(string));
            dt1.Columns.Add("DictName", typeof(string));
            dt1.Columns.Add("DictDesc", typeof(string));
            dt1.Columns.Add("DictOrder", typeof(int));
            dt1.Columns.Add("IsValid", typeof(int));
            dt1.Columns.Add("ExtValue1", typeof(string));
            dt1.Columns.Add("ExtValue2", typeof(string));
            dt1.Columns.Add("Creator", typeof(int));
            dt1.Columns.Add("CreateTime", typeof(DateTime));
            dt1.Columns.Add("SysDictDtlId", typeof(int));
            dt1.Columns.Add("DictDtlItem", typeof(string));
            dt1.Columns.Add("DictDtlValue1", typeof(string));
            dt1.Columns.Add("DictDtlValue2", typeof(string));
            dt1.Columns.Add("DictDtlOrder", typeof(int));


            // One output row is created per matching input row, and their order is kept. An empty
            // array gives a table with columns and no rows.
            foreach (DataRow dr in dataRows)
            {
                DataRow dr2 = dt1.NewRow();
                dr2["SysDictId"] = dr["SysDictId"];
                dr2["DictType"] = dr["DictType"];
                dr2["DictName"] = dr["DictName"];
                dr2["DictDesc"] = dr["DictDesc"];
                dr2["DictOrder"] = dr["DictOrder"];
                dr2["IsValid"] = dr["IsValid"];
                dr2["ExtValue1"] = dr["ExtValue1"];
                dr2["ExtValue2"] = dr["ExtValue2"];
                dr2["Creator"] = dr["Creator"];
                dr2["CreateTime"] = dr["CreateTime"];
                dr2["SysDictDtlId"] = dr["SysDictDtlId"];
                dr2["DictDtlItem"] = dr["DictDtlItem"];
                dr2["DictDtlValue1"] = dr["DictDtlValue1"];
                dr2["DictDtlValue2"] = dr["DictDtlValue2"];
                dr2["DictDtlOrder"] = dr["DictDtlOrder"];
                dt1.Rows.Add(dr2);
            }
            return dt1;
        }
        #endregion
        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(Maticsoft.Model.SysDict model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into SysDict(");
            strSql.Append("DictType,DictName,DictDesc,DictOrder,IsValid,ExtValue1,ExtValue2,Creator,CreateTime)");
            strSql.Append(" values (");
            strSql.Append("@DictType,@DictName,@DictDesc,@DictOrder,@IsValid,@ExtValue1,@ExtValue2,@Creator,@CreateTime)");
            // The appended select returns the identity generated by this insert, so GetSingle
            // yields the new SysDictId.
            strSql.Append(";select @@IDENTITY");
            // The parameter order follows the column list, because OLE DB binds by position.
            // ExtValue1 and ExtValue2 allow 100 characters here.
            OleDbParameter[] parameters = {
					new OleDbParameter("@DictType", OleDbType.VarChar,50),
					new OleDbParameter("@DictName", OleDbType.VarChar,50),
					new OleDbParameter("@DictDesc", OleDbType.VarChar,500),
					new OleDbParameter("@DictOrder", OleDbType.Integer,4),
					new OleDbParameter("@IsValid", OleDbType.Integer,4),
					new OleDbParameter("@ExtValue1", OleDbType.VarChar,100),
					new OleDbParameter("@ExtValue2", OleDbType.VarChar,100),
					new OleDbParameter("@Creator", OleDbType.Integer,4),
					new OleDbParameter("@CreateTime", OleDbType.Date)};
            parameters[0].Value = model.DictType;
            parameters[1].Value = model.DictName;
            parameters[2].Value = model.DictDesc;
            parameters[3].Value = model.DictOrder;
            parameters[4].Value = model.IsValid;
            parameters[5].Value = model.ExtValue1;
            parameters[6].Value = model.ExtValue2;
            parameters[7].Value = model.Creator;
            parameters[8].Value = model.CreateTime;

            object obj = DbHelperSQL.GetSingle(strSql.ToString(), parameters);
            // A null scalar means no identity came back, and the method reports 0.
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
        public bool Update(Maticsoft.Model.SysDict model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update SysDict set ");
            strSql.Append("DictType=@DictType,");
            strSql.Append("DictName=@DictName,");
            strSql.Append("DictDesc=@DictDesc,");
            strSql.Append("DictOrder=@DictOrder,");
            strSql.Append("IsValid=@IsValid,");
            strSql.Append("ExtValue1=@ExtValue1,");
            strSql.Append("ExtValue2=@ExtValue2,");
            strSql.Append("Creator=@Creator,");
            strSql.Append("CreateTime=@CreateTime");
            strSql.Append(" where SysDictId=@SysDictId");
            // @SysDictId is last to match its placeholder in the where clause.
            OleDbParameter[] parameters = {
					new OleDbParameter("@DictType", OleDbType.VarChar,50),
					new OleDbParameter("@DictName", OleDbType.VarChar,50),
					new OleDbParameter("@DictDesc", OleDbType.VarChar,500),
					new OleDbParameter("@DictOrder", OleDbType.Integer,4),
					new OleDbParameter("@IsValid", OleDbType.Integer,4),
					new OleDbParameter("@ExtValue1", OleDbType.VarChar,100),
					new OleDbParameter("@ExtValue2", OleDbType.VarChar,100),
					new OleDbParameter("@Creator", OleDbType.Integer,4),
					new OleDbParameter("@CreateTime", OleDbType.Date),
					new OleDbParameter("@SysDictId", OleDbType.Integer,4)};
            parameters[0].Value = model.DictType;
            parameters[1].Value = model.DictName;
            parameters[2].Value = model.DictDesc;
            parameters[3].Value = model.DictOrder;
            parameters[4].Value = model.IsValid;
            parameters[5].Value = model.ExtValue1;
            parameters[6].Value = model.ExtValue2;
            parameters[7].Value = model.Creator;
            parameters[8].Value = model.CreateTime;
            parameters[9].Value = model.SysDictId;

            // Every column is overwritten, so the model must carry the current values of fields
            // that are not being changed.
            int rows = DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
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
        public bool Delete(int SysDictId)
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from SysDict ");
            strSql.Append(" where SysDictId=@SysDictId");
            OleDbParameter[] parameters = {
					new OleDbParameter("@SysDictId", OleDbType.Integer,4)			};
            parameters[0].Value = SysDictId;

            // Removes only the SysDict row. Its SysDictDetail rows are left as they are.
            int rows = DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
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
        public bool DeleteList(string SysDictIdlist)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from SysDict ");
            // Each comma-separated entry becomes its own numbered placeholder. For example, "3,7"
            // produces "in (@SysDictId0,@SysDictId1)" with the values 3 and 7.
            string[] ids = SysDictIdlist.Split(',');
            OleDbParameter[] parameters = new OleDbParameter[ids.Length];
            StringBuilder inList = new StringBuilder();
            for (int i = 0; i < ids.Length; i++)
            {
                if (i > 0)
                {
                    inList.Append(",");
                }
                inList.Append("@SysDictId" + i);
                parameters[i] = new OleDbParameter("@SysDictId" + i, OleDbType.Integer, 4);
                // Every entry must parse as an int. An empty entry, such as one produced by a
                // trailing comma, makes int.Parse throw before any SQL runs.
                parameters[i].Value = int.Parse(ids[i]);
            }
            strSql.Append(" where SysDictId in (" + inList.ToString() + ")  ");
            int rows = DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
            // True when at least one listed id was deleted, even if other ids did not exist.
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
        /// 得到一个对象实体
        /// </summary>
        public Maticsoft.Model.SysDict GetModel(int SysDictId)
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append("select  top 1 SysDictId,DictType,DictName,DictDesc,DictOrder,IsValid,ExtValue1,ExtValue2,Creator,CreateTime from SysDict ");
            strSql.Append(" where SysDictId=@SysDictId");
            OleDbParameter[] parameters = {
					new OleDbParameter("@SysDictId", OleDbType.Integer,4)			};
            parameters[0].Value = SysDictId;

            // This overload maps the row inline instead of through a shared converter. Blank
            // numeric and date columns keep the model defaults.
            Maticsoft.Model.SysDict model = new Maticsoft.Model.SysDict();
            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            if (ds.Tables[0].Rows.Count > 0)
            {
                if (ds.Tables[0].Rows[0]["SysDictId"].ToString() != "")
                {
                    model.SysDictId = int.Parse(ds.Tables[0].Rows[0]["SysDictId"].ToString());
                }
                model.DictType = ds.Tables[0].Rows[0]["DictType"].ToString();
                model.DictName = ds.Tables[0].Rows[0]["DictName"].ToString();
                model.DictDesc = ds.Tables[0].Rows[0]["DictDesc"].ToString();
                if (ds.Tables[0].Rows[0]["DictOrder"].ToString() != "")
                {
                    model.DictOrder = int.Parse(ds.Tables[0].Rows[0]["DictOrder"].ToString());
                }
                if (ds.Tables[0].Rows[0]["IsValid"].ToString() != "")
                {
                    model.IsValid = int.Parse(ds.Tables[0].Rows[0]["IsValid"].ToString());
                }
                model.ExtValue1 = ds.Tables[0].Rows[0]["ExtValue1"].ToString();
                model.ExtValue2 = ds.Tables[0].Rows[0]["ExtValue2"].ToString();
                if (ds.Tables[0].Rows[0]["Creator"].ToString() != "")
                {
                    model.Creator = int.Parse(ds.Tables[0].Rows[0]["Creator"].ToString());
                }
                if (ds.Tables[0].Rows[0]["CreateTime"].ToString() != "")
                {
                    model.CreateTime = DateTime.Parse(ds.Tables[0].Rows[0]["CreateTime"].ToString());
                }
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
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select SysDictId,DictType,DictName,DictDesc,DictOrder,IsValid,ExtValue1,ExtValue2,Creator,CreateTime ");
            strSql.Append(" FROM SysDict ");
            // strWhere must be non-null and is appended as raw SQL. A blank value returns every
            // dictionary.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// 前N行记录
        /// </summary>
        public DataSet GetList(int Top, string strWhere, string filedOrder)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ");
            // Top 10 produces "select  top 10 ...". A value of zero or less leaves out the limit,
            // so all matching rows are returned.
            if (Top > 0)
            {
                strSql.Append(" top " + Top.ToString());
            }
            strSql.Append(" SysDictId,DictType,DictName,DictDesc,DictOrder,IsValid,ExtValue1,ExtValue2,Creator,CreateTime ");
            strSql.Append(" FROM SysDict ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // The order clause is always added, so filedOrder must name at least one column, for
            // example "DictOrder".
            strSql.Append(" order by " + filedOrder);
            return DbHelperSQL.Query(strSql.ToString());
        }
		#endregion
	}
}
