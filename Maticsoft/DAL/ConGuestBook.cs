/*
 * Reads and writes guest book rows in ConGuestBook through DbHelperSQL. Values go in as positional
 * OleDb parameters, while caller-supplied filter and ordering text goes in as raw SQL. The class
 * can tell whether a message has replies, list rows with an optional top limit, insert a message
 * and delete one by id. It holds no state, so one instance can be reused.
 */
using System;
using System.Data;
using System.Text;
using System.Data.OleDb;
using Maticsoft.DBUtility;
namespace Maticsoft.DAL
{
	/// <summary>
	/// 数据访问类:ConGuestBook
	/// </summary>
	public class ConGuestBook
	{
		public ConGuestBook()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否有回复（有以该留言为父的留言）
		/// </summary>
		public bool IsParent(string g_Id)
		{
			// A message has replies when any row names it in g_parentId. The count query goes to
			// DbHelperSQL.Exists and its answer is returned. g_Id must be numeric, or int.Parse
			// throws.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from ConGuestBook");
			strSql.Append(" where g_parentId=@g_parentId");
			OleDbParameter[] parameters = {
					new OleDbParameter("@g_parentId", OleDbType.Integer,4)};
			parameters[0].Value = int.Parse(g_Id);

			return DbHelperSQL.Exists(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 获得前几行数据
		/// </summary>
		public DataSet GetList(int Top,string strWhere,string filedOrder)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ");
			// A Top of 0 or less returns every row, while Top 5 gives "select  top 5 g_Id,...".
			// filedOrder is always appended after "order by", so it must name at least one column.
			if(Top>0)
			{
				strSql.Append(" top "+Top.ToString());
			}
			strSql.Append(" g_Id,g_parentId,g_Nnames,g_Title,g_Content,g_Status,g_Email,g_Photo,g_QQ,g_MSN,g_URL,g_CreateTime ");
			strSql.Append(" FROM ConGuestBook ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			strSql.Append(" order by " + filedOrder);
			return DbHelperSQL.Query(strSql.ToString());
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(Maticsoft.Model.ConGuestBook model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into ConGuestBook(");
			strSql.Append("g_parentId,g_Nnames,g_Title,g_Content,g_Status,g_Email,g_Photo,g_QQ,g_MSN,g_URL,g_CreateTime)");
			strSql.Append(" values (");
			strSql.Append("@g_parentId,@g_Nnames,@g_Title,@g_Content,@g_Status,@g_Email,@g_Photo,@g_QQ,@g_MSN,@g_URL,@g_CreateTime)");
			// OleDb matches parameters by position, not by name, so this array must keep the
			// column order of the insert statement.
			OleDbParameter[] parameters = {
						new OleDbParameter("@g_parentId", OleDbType.Integer,4),
						new OleDbParameter("@g_Nnames", OleDbType.VarChar,50),
						new OleDbParameter("@g_Title", OleDbType.VarChar,50),
						new OleDbParameter("@g_Content", OleDbType.VarChar,500),
						new OleDbParameter("@g_Status", OleDbType.VarChar,50),
						new OleDbParameter("@g_Email", OleDbType.VarChar,50),
						new OleDbParameter("@g_Photo", OleDbType.VarChar,50),
						new OleDbParameter("@g_QQ", OleDbType.VarChar,50),
						new OleDbParameter("@g_MSN", OleDbType.VarChar,50),
						new OleDbParameter("@g_URL", OleDbType.VarChar,50),
						new OleDbParameter("@g_CreateTime", OleDbType.Date)};
			parameters[0].Value = model.g_parentId;
			parameters[1].Value = model.g_Nnames;
			parameters[2].Value = model.g_Title;
			parameters[3].Value = model.g_Content;
			parameters[4].Value = model.g_Status;
			parameters[5].Value = model.g_Email;
			parameters[6].Value = model.g_Photo;
			parameters[7].Value = model.g_QQ;
			parameters[8].Value = model.g_MSN;
			parameters[9].Value = model.g_URL;
			parameters[10].Value = model.g_CreateTime;

			// True when the insert affected at least one row.
			int rows=DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
			return rows > 0;
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(int g_Id)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from ConGuestBook ");
			strSql.Append(" where g_Id=@g_Id");
			OleDbParameter[] parameters = {
						new OleDbParameter("@g_Id", OleDbType.Integer,4)};
			parameters[0].Value = g_Id;

			// False when no row has this g_Id.
			int rows=DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
			return rows > 0;
		}

		#endregion  BasicMethod
	}
}
