/*
 * Reads and writes rows of the ConCategory table, where each row points to its parent through
 * c_parentId and stores its depth in c_level. All database work goes through the static
 * DbHelperSQL helper, and no state is kept between calls. The tree helpers GetMaxLevel,
 * GetParentId, HasChildren and GetTitleByID build their SQL by joining integer ids into the text.
 * The CRUD methods instead bind OleDbParameter arrays. Add returns the new identity, GetModel maps
 * one row onto a Maticsoft.Model.ConCategory, and the GetList overloads put caller text for the
 * filter and sort directly into the query.
 */
using System;
using System.Data;
using System.Text;
using System.Data.OleDb;
using Maticsoft.DBUtility;
namespace Maticsoft.DAL
{
	/// <summary>
	/// 数据访问类:ConCategory
	/// </summary>
	public class ConCategory
	{
		public ConCategory()
		{}
        #region  BasicMethod

        #region
        /// <summary>
        /// 获得菜单的层级（父ID）
        /// </summary>
        /// <param name="parentId">父ID</param>
        public int GetMaxLevel(int parentId)
        {
            string strsql = " select max(c_level) from  ConCategory where c_parentId=" + parentId;
            int MaxLevel = 0;
            object obj = DbHelperSQL.GetSingle(strsql);
            // A non-null maximum gives one level deeper than the existing children of parentId, so
            // children at level 2 give 3. No value gives level 1.
            if (obj != null)
                MaxLevel = ((int)obj) + 1;
            else
                MaxLevel = 1;
            return MaxLevel;
        }
        /// <summary>
        /// 得到父菜单ID
        /// </summary>
        public int GetParentId(int id)
        {
            string strsql = " select c_parentId from ConCategory where c_id=" + id;
            object obj = DbHelperSQL.GetSingle(strsql);
            // A missing row also returns 0, so callers cannot tell a top-level parent of 0 from an
            // unknown id.
            if (obj != null)
                return (int)obj;
            else
                return 0;
        }
        /// <summary>
        /// 判断该菜单是否存在下级菜单
        /// </summary>
        public bool HasChildren(int id)
        {
            string strsql = " select count(*) from ConCategory where c_parentId=" + id;
            object obj = DbHelperSQL.GetSingle(strsql);
            // The count is cast straight to int, and any non-zero count, such as 3, means at least
            // one row names this id as its parent.
            if ((int)obj == 0)
                return false;
            else
                return true;
        }
        #endregion
        /// <summary>
        ///封装用来获取name的值
        /// </summary>
        public string GetTitleByID(string id)
        {
            // An empty id gives an empty title without a query. A non-numeric id such as "a1"
            // throws FormatException from Convert.ToInt32. Convert.ToString turns a null result
            // into an empty string.
            if (id != "")
                return Convert.ToString(DbHelperSQL.GetSingle(" select c_name from ConCategory where  c_id=" + Convert.ToInt32(id)));
            else
                return "";
        }
        /// <summary>
        /// 得到最大ID
        /// </summary>
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("c_id", "ConCategory");
		}

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int c_id)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from ConCategory");
			strSql.Append(" where c_id=@c_id");
			// OleDb binds parameters by position, not by name, so the array order must follow the
			// order of the placeholders in the SQL.
			OleDbParameter[] parameters = {
					new OleDbParameter("@c_id", OleDbType.Integer,4)			};
			parameters[0].Value = c_id;

			return DbHelperSQL.Exists(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int  Add(Maticsoft.Model.ConCategory model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into ConCategory(");
			strSql.Append("c_name,c_parentId,c_level)");
			strSql.Append(" values (");
			strSql.Append("@c_name,@c_parentId,@c_level)");
			// Sending select @@IDENTITY in the same command makes GetSingle return the key
			// generated by this insert.
			strSql.Append(";select @@IDENTITY");
			OleDbParameter[] parameters = {
					new OleDbParameter("@c_name", OleDbType.VarChar,50),
					new OleDbParameter("@c_parentId", OleDbType.Integer,4),
					new OleDbParameter("@c_level", OleDbType.Integer,4)};
			parameters[0].Value = model.c_name;
			parameters[1].Value = model.c_parentId;
			parameters[2].Value = model.c_level;

            object obj = DbHelperSQL.GetSingle(strSql.ToString(), parameters);
            // A null scalar is reported as 0, which callers can treat as "no id returned".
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
		public bool Update(Maticsoft.Model.ConCategory model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update ConCategory set ");
			strSql.Append("c_name=@c_name,");
			strSql.Append("c_parentId=@c_parentId,");
			strSql.Append("c_level=@c_level");
			strSql.Append(" where c_id=@c_id");
			// @c_id comes last in the array because its placeholder is last in the SQL, after the
			// three SET values.
			OleDbParameter[] parameters = {
					new OleDbParameter("@c_name", OleDbType.VarChar,50),
					new OleDbParameter("@c_parentId", OleDbType.Integer,4),
					new OleDbParameter("@c_level", OleDbType.Integer,4),
					new OleDbParameter("@c_id", OleDbType.Integer,4)};
			parameters[0].Value = model.c_name;
			parameters[1].Value = model.c_parentId;
			parameters[2].Value = model.c_level;
			parameters[3].Value = model.c_id;

			int rows=DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
			// A c_id that matches no row updates nothing and returns false rather than throwing.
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
		public bool Delete(int c_id)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from ConCategory ");
			strSql.Append(" where c_id=@c_id");
			OleDbParameter[] parameters = {
					new OleDbParameter("@c_id", OleDbType.Integer,4)			};
			parameters[0].Value = c_id;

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
		public bool DeleteList(string c_idlist )
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from ConCategory ");
			// The list is split on commas, and each piece becomes its own parameter. For example,
			// "3, 5" builds "in (@c_id0,@c_id1)" bound to 3 and 5.
			string[] ids = c_idlist.Split(',');
			OleDbParameter[] parameters = new OleDbParameter[ids.Length];
			strSql.Append(" where c_id in (");
			for (int i = 0; i < ids.Length; i++)
			{
				if (i > 0)
				{
					strSql.Append(",");
				}
				strSql.Append("@c_id" + i);
				parameters[i] = new OleDbParameter("@c_id" + i, OleDbType.Integer, 4);
				// Each piece is trimmed before int.Parse, so spaces are allowed. An empty piece,
				// as from a trailing comma in "3,", throws FormatException before any SQL runs.
				parameters[i].Value = int.Parse(ids[i].Trim());
			}
			strSql.Append(")  ");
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
		/// 得到一个对象实体
		/// </summary>
		public Maticsoft.Model.ConCategory GetModel(int c_id)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select  top 1 c_id,c_name,c_parentId,c_level from ConCategory ");
			strSql.Append(" where c_id=@c_id");
			OleDbParameter[] parameters = {
					new OleDbParameter("@c_id", OleDbType.Integer,4)			};
			parameters[0].Value = c_id;

			Maticsoft.Model.ConCategory model=new Maticsoft.Model.ConCategory();
			DataSet ds=DbHelperSQL.Query(strSql.ToString(),parameters);
			// No matching row returns null instead of an empty model.
			if(ds.Tables[0].Rows.Count>0)
			{
				// Columns whose text is empty keep the model's default values instead of failing
				// in int.Parse.
				if(ds.Tables[0].Rows[0]["c_id"].ToString()!="")
				{
					model.c_id=int.Parse(ds.Tables[0].Rows[0]["c_id"].ToString());
				}
				model.c_name=ds.Tables[0].Rows[0]["c_name"].ToString();
				if(ds.Tables[0].Rows[0]["c_parentId"].ToString()!="")
				{
					model.c_parentId=int.Parse(ds.Tables[0].Rows[0]["c_parentId"].ToString());
				}
				if(ds.Tables[0].Rows[0]["c_level"].ToString()!="")
				{
					model.c_level=int.Parse(ds.Tables[0].Rows[0]["c_level"].ToString());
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
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select c_id,c_name,c_parentId,c_level ");
			strSql.Append(" FROM ConCategory ");
			if(strWhere.Trim()!="")
			{
				// strWhere is appended as given. Blank text returns every row, and a null value
				// throws at Trim.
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
			// A Top of zero or less adds no row limit.
			if(Top>0)
			{
				strSql.Append(" top "+Top.ToString());
			}
			strSql.Append(" c_id,c_name,c_parentId,c_level ");
			strSql.Append(" FROM ConCategory ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// The order clause is always appended, so filedOrder must be a non-empty sort
			// expression.
			strSql.Append(" order by " + filedOrder);
			return DbHelperSQL.Query(strSql.ToString());
		}

		#endregion  BasicMethod
	}
}
