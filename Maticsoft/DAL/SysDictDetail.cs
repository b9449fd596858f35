/*
 * Reads and writes rows of the SysDictDetail table through DbHelperSQL, where each row is one item
 * of a dictionary identified by SysDictId. Queries that return entities pass each DataRow to
 * DataRowToModel, so every select must list the nine columns that method reads, while
 * GetDictDetailByDictId returns the raw DataSet. Lookups by dictionary are sorted by DictDtlOrder,
 * and Add and DeleteSysDicDetail report success as at least one affected row.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Text;
using System.Data.OleDb;
using Maticsoft.DBUtility;
namespace Maticsoft.DAL
{
	/// <summary>
	/// 数据访问类:SysDictDetail
	/// </summary>
	public class SysDictDetail
	{
		public SysDictDetail()
		{}
		#region  BasicMethod

		/// <summary>
		/// 获得实体列表（按DictDtlOrder排序）
		/// </summary>
		public List<Maticsoft.Model.SysDictDetail> GetLists(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select SysDictDtlId,SysDictId,DictDtlItem,DictDtlValue1,DictDtlValue2,DictDtlOrder,IsValid,ExtValue1,ExtValue2 ");
			strSql.Append(" FROM SysDictDetail ");
			// strWhere must not be null, since Trim is called on it; an empty or blank string
			// selects every row, and any other text is placed after where unchanged.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			strSql.Append(" order by DictDtlOrder");
			List<Maticsoft.Model.SysDictDetail> list = new List<Maticsoft.Model.SysDictDetail>();
			// Only the first table of the DataSet is read, and each row becomes a model in
			// DictDtlOrder order; no matching rows gives an empty list, not null.
			foreach (DataRow row in DbHelperSQL.Query(strSql.ToString()).Tables[0].Rows)
			{
				list.Add(DataRowToModel(row));
			}
			return list;
		}

		/// <summary>
		/// 获得某字典的明细
		/// </summary>
		public DataSet GetDictDetailByDictId(int SysDictId)
		{
			OleDbParameter[] parameters = {
					new OleDbParameter("@SysDictId", OleDbType.Integer,4)};
			parameters[0].Value = SysDictId;
			return DbHelperSQL.Query("select SysDictDtlId,SysDictId,DictDtlItem,DictDtlValue1,DictDtlValue2,DictDtlOrder,IsValid,ExtValue1,ExtValue2 FROM SysDictDetail where SysDictId=@SysDictId order by DictDtlOrder", parameters);
		}

		/// <summary>
		/// 根据字典ID与明细项得到一条明细（没有为null）
		/// </summary>
		public Maticsoft.Model.SysDictDetail GetDictDetailBydictIdDictDtlItem(int SysDictId, string DictDtlItem)
		{
			OleDbParameter[] parameters = {
					new OleDbParameter("@SysDictId", OleDbType.Integer,4),
					new OleDbParameter("@DictDtlItem", OleDbType.VarChar,100)};
			parameters[0].Value = SysDictId;
			parameters[1].Value = DictDtlItem;
			// This is top 1 with no order by, so if several details share this dictionary and
			// item, the query does not fix which one comes back.
			DataSet ds = DbHelperSQL.Query("select top 1 SysDictDtlId,SysDictId,DictDtlItem,DictDtlValue1,DictDtlValue2,DictDtlOrder,IsValid,ExtValue1,ExtValue2 FROM SysDictDetail where SysDictId=@SysDictId and DictDtlItem=@DictDtlItem", parameters);
			if (ds.Tables[0].Rows.Count > 0)
			{
				return DataRowToModel(ds.Tables[0].Rows[0]);
			}
			return null;
		}

		/// <summary>
		/// 删除某字典的全部明细
		/// </summary>
		public bool DeleteSysDicDetail(int SysDictId)
		{
			OleDbParameter[] parameters = {
					new OleDbParameter("@SysDictId", OleDbType.Integer,4)};
			parameters[0].Value = SysDictId;
			// A dictionary with no details deletes zero rows and so returns false, which means
			// there was nothing to delete, not only that the delete failed.
			return DbHelperSQL.ExecuteSql("delete from SysDictDetail where SysDictId=@SysDictId", parameters) > 0;
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(Maticsoft.Model.SysDictDetail model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into SysDictDetail(");
			strSql.Append("SysDictId,DictDtlItem,DictDtlValue1,DictDtlValue2,DictDtlOrder,IsValid,ExtValue1,ExtValue2)");
			strSql.Append(" values (");
			strSql.Append("@SysDictId,@DictDtlItem,@DictDtlValue1,@DictDtlValue2,@DictDtlOrder,@IsValid,@ExtValue1,@ExtValue2)");
			// The eight parameters follow the placeholders in the values clause one to one because
			// OleDb binds by position, not by name; SysDictDtlId is not supplied.
			OleDbParameter[] parameters = {
						new OleDbParameter("@SysDictId", OleDbType.Integer,4),
						new OleDbParameter("@DictDtlItem", OleDbType.VarChar,50),
						new OleDbParameter("@DictDtlValue1", OleDbType.VarChar,50),
						new OleDbParameter("@DictDtlValue2", OleDbType.VarChar,50),
						new OleDbParameter("@DictDtlOrder", OleDbType.Integer,4),
						new OleDbParameter("@IsValid", OleDbType.Integer,4),
						new OleDbParameter("@ExtValue1", OleDbType.VarChar,50),
						new OleDbParameter("@ExtValue2", OleDbType.VarChar,50)};
			parameters[0].Value = model.SysDictId;
			parameters[1].Value = model.DictDtlItem;
			parameters[2].Value = model.DictDtlValue1;
			parameters[3].Value = model.DictDtlValue2;
			parameters[4].Value = model.DictDtlOrder;
			parameters[5].Value = model.IsValid;
			parameters[6].Value = model.ExtValue1;
			parameters[7].Value = model.ExtValue2;

			int rows=DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
			return rows > 0;
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Maticsoft.Model.SysDictDetail DataRowToModel(DataRow row)
		{
			Maticsoft.Model.SysDictDetail model=new Maticsoft.Model.SysDictDetail();
			// A null column becomes an empty string through ToString, so this check leaves the int
			// field at its default instead of calling int.Parse on empty text; a non-numeric value
			// would still make int.Parse throw.
			if(row["SysDictDtlId"].ToString()!="")
			{
				model.SysDictDtlId=int.Parse(row["SysDictDtlId"].ToString());
			}
			if(row["SysDictId"].ToString()!="")
			{
				model.SysDictId=int.Parse(row["SysDictId"].ToString());
			}
			// Text columns are copied without a check, so a database null reaches the model as an
			// empty string.
			model.DictDtlItem=row["DictDtlItem"].ToString();
			model.DictDtlValue1=row["DictDtlValue1"].ToString();
			model.DictDtlValue2=row["DictDtlValue2"].ToString();
			if(row["DictDtlOrder"].ToString()!="")
			{
				model.DictDtlOrder=int.Parse(row["DictDtlOrder"].ToString());
			}
			if(row["IsValid"].ToString()!="")
			{
				model.IsValid=int.Parse(row["IsValid"].ToString());
			}
			model.ExtValue1=row["ExtValue1"].ToString();
			model.ExtValue2=row["ExtValue2"].ToString();
			return model;
		}

		#endregion  BasicMethod
	}
}
