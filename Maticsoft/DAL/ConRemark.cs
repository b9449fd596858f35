/*
 * Reads and writes the ConRemark table, which has fourteen data columns plus the RemarkId key,
 * converting between rows and Maticsoft.Model.ConRemark through DbHelperSQL. Add and Update copy
 * every model property into positional OLE DB parameters and return true when at least one row
 * changed. Delete removes by key. GetModel loads one row by key and passes it to DataRowToModel,
 * which also accepts rows that GetList returns. No state is shared between calls.
 */
using System;
using System.Data;
using System.Text;
using System.Data.OleDb;
using Maticsoft.DBUtility;
namespace Maticsoft.DAL
{
	/// <summary>
	/// 数据访问类:ConRemark
	/// </summary>
	public class ConRemark
	{
		public ConRemark()
		{}
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(Maticsoft.Model.ConRemark model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into ConRemark(");
			strSql.Append("RemarkTitle,RemarkDetail,RemarkAddress,RemarkStatue,RemarkPassWord,RemarkTime,RemarkInputTime,RemarkComplete,RemarkCompleteTime,CategoryId,InputBy,PersonId,ExtValue1,ExtValue2)");
			strSql.Append(" values (");
			strSql.Append("@RemarkTitle,@RemarkDetail,@RemarkAddress,@RemarkStatue,@RemarkPassWord,@RemarkTime,@RemarkInputTime,@RemarkComplete,@RemarkCompleteTime,@CategoryId,@InputBy,@PersonId,@ExtValue1,@ExtValue2)");
			// These fourteen entries must stay in the same order as the column list and the
			// placeholders, because OLE DB matches them by position. Adding a column means
			// inserting it at the same position in all three places.
			OleDbParameter[] parameters = {
						new OleDbParameter("@RemarkTitle", OleDbType.VarChar,50),
						new OleDbParameter("@RemarkDetail", OleDbType.VarChar,500),
						new OleDbParameter("@RemarkAddress", OleDbType.VarChar,50),
						new OleDbParameter("@RemarkStatue", OleDbType.VarChar,50),
						new OleDbParameter("@RemarkPassWord", OleDbType.VarChar,50),
						new OleDbParameter("@RemarkTime", OleDbType.Date),
						new OleDbParameter("@RemarkInputTime", OleDbType.Date),
						new OleDbParameter("@RemarkComplete", OleDbType.Integer,4),
						new OleDbParameter("@RemarkCompleteTime", OleDbType.Date),
						new OleDbParameter("@CategoryId", OleDbType.Integer,4),
						new OleDbParameter("@InputBy", OleDbType.Integer,4),
						new OleDbParameter("@PersonId", OleDbType.Integer,4),
						new OleDbParameter("@ExtValue1", OleDbType.VarChar,50),
						new OleDbParameter("@ExtValue2", OleDbType.VarChar,50)};
			// Each index here must point at the parameter declared in the same slot above. For
			// example, index 7 is RemarkComplete, an integer, and index 8 is RemarkCompleteTime, a
			// date, so swapping them would make the conversion fail.
			parameters[0].Value = model.RemarkTitle;
			parameters[1].Value = model.RemarkDetail;
			parameters[2].Value = model.RemarkAddress;
			parameters[3].Value = model.RemarkStatue;
			parameters[4].Value = model.RemarkPassWord;
			parameters[5].Value = model.RemarkTime;
			parameters[6].Value = model.RemarkInputTime;
			parameters[7].Value = model.RemarkComplete;
			parameters[8].Value = model.RemarkCompleteTime;
			parameters[9].Value = model.CategoryId;
			parameters[10].Value = model.InputBy;
			parameters[11].Value = model.PersonId;
			parameters[12].Value = model.ExtValue1;
			parameters[13].Value = model.ExtValue2;

			// Success is judged only by the affected-row count. The new RemarkId is not returned.
			int rows=DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
			return rows > 0;
		}

		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Maticsoft.Model.ConRemark model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update ConRemark set ");
			strSql.Append("RemarkTitle=@RemarkTitle,");
			strSql.Append("RemarkDetail=@RemarkDetail,");
			strSql.Append("RemarkAddress=@RemarkAddress,");
			strSql.Append("RemarkStatue=@RemarkStatue,");
			strSql.Append("RemarkPassWord=@RemarkPassWord,");
			strSql.Append("RemarkTime=@RemarkTime,");
			strSql.Append("RemarkInputTime=@RemarkInputTime,");
			strSql.Append("RemarkComplete=@RemarkComplete,");
			strSql.Append("RemarkCompleteTime=@RemarkCompleteTime,");
			strSql.Append("CategoryId=@CategoryId,");
			strSql.Append("InputBy=@InputBy,");
			strSql.Append("PersonId=@PersonId,");
			strSql.Append("ExtValue1=@ExtValue1,");
			strSql.Append("ExtValue2=@ExtValue2");
			strSql.Append(" where RemarkId=@RemarkId");
			// This array is Add's fourteen entries followed by @RemarkId at index 14, which
			// matches the where placeholder at the end of the statement.
			OleDbParameter[] parameters = {
						new OleDbParameter("@RemarkTitle", OleDbType.VarChar,50),
						new OleDbParameter("@RemarkDetail", OleDbType.VarChar,500),
						new OleDbParameter("@RemarkAddress", OleDbType.VarChar,50),
						new OleDbParameter("@RemarkStatue", OleDbType.VarChar,50),
						new OleDbParameter("@RemarkPassWord", OleDbType.VarChar,50),
						new OleDbParameter("@RemarkTime", OleDbType.Date),
						new OleDbParameter("@RemarkInputTime", OleDbType.Date),
						new OleDbParameter("@RemarkComplete", OleDbType.Integer,4),
						new OleDbParameter("@RemarkCompleteTime", OleDbType.Date),
						new OleDbParameter("@CategoryId", OleDbType.Integer,4),
						new OleDbParameter("@InputBy", OleDbType.Integer,4),
						new OleDbParameter("@PersonId", OleDbType.Integer,4),
						new OleDbParameter("@ExtValue1", OleDbType.VarChar,50),
						new OleDbParameter("@ExtValue2", OleDbType.VarChar,50),
						new OleDbParameter("@RemarkId", OleDbType.Integer,4)};
			// Every column, including RemarkPassWord and RemarkInputTime, is overwritten from the
			// model. A model built from scratch instead of loaded through GetModel would therefore
			// replace stored values with its defaults.
			parameters[0].Value = model.RemarkTitle;
			parameters[1].Value = model.RemarkDetail;
			parameters[2].Value = model.RemarkAddress;
			parameters[3].Value = model.RemarkStatue;
			parameters[4].Value = model.RemarkPassWord;
			parameters[5].Value = model.RemarkTime;
			parameters[6].Value = model.RemarkInputTime;
			parameters[7].Value = model.RemarkComplete;
			parameters[8].Value = model.RemarkCompleteTime;
			parameters[9].Value = model.CategoryId;
			parameters[10].Value = model.InputBy;
			parameters[11].Value = model.PersonId;
			parameters[12].Value = model.ExtValue1;
			parameters[13].Value = model.ExtValue2;
			parameters[14].Value = model.RemarkId;

			// A false result means no row carries this RemarkId, for example because it was
			// already deleted.
			int rows=DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
			return rows > 0;
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(int RemarkId)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from ConRemark ");
			strSql.Append(" where RemarkId=@RemarkId");
			OleDbParameter[] parameters = {
						new OleDbParameter("@RemarkId", OleDbType.Integer,4)};
			parameters[0].Value = RemarkId;

			// Returns true only when a row was actually removed, so deleting the same id twice
			// gives true and then false.
			int rows=DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
			return rows > 0;
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Maticsoft.Model.ConRemark GetModel(int RemarkId)
		{
			StringBuilder strSql=new StringBuilder();
			// The column list includes RemarkId and all fourteen data columns, because
			// DataRowToModel reads each of them by name and needs every one to be present.
			strSql.Append("select  top 1 RemarkId,RemarkTitle,RemarkDetail,RemarkAddress,RemarkStatue,RemarkPassWord,RemarkTime,RemarkInputTime,RemarkComplete,RemarkCompleteTime,CategoryId,InputBy,PersonId,ExtValue1,ExtValue2 from ConRemark ");
			strSql.Append(" where RemarkId=@RemarkId");
			OleDbParameter[] parameters = {
						new OleDbParameter("@RemarkId", OleDbType.Integer,4)};
			parameters[0].Value = RemarkId;

			DataSet ds=DbHelperSQL.Query(strSql.ToString(),parameters);
			// No matching row gives null, so callers must check for null before using the result.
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
		public Maticsoft.Model.ConRemark DataRowToModel(DataRow row)
		{
			Maticsoft.Model.ConRemark model=new Maticsoft.Model.ConRemark();
			// A null column turns into an empty string through DBNull, so numeric and date fields
			// are parsed only when a value exists, and otherwise the model default stays.
			if(row["RemarkId"].ToString()!="")
			{
				model.RemarkId=int.Parse(row["RemarkId"].ToString());
			}
			// Text columns are assigned directly, so null text becomes an empty string rather than
			// null.
			model.RemarkTitle=row["RemarkTitle"].ToString();
			model.RemarkDetail=row["RemarkDetail"].ToString();
			model.RemarkAddress=row["RemarkAddress"].ToString();
			model.RemarkStatue=row["RemarkStatue"].ToString();
			model.RemarkPassWord=row["RemarkPassWord"].ToString();
			// The date columns go through ToString and then DateTime.Parse, and both steps use the
			// current culture, so the round trip works as long as that culture does not change
			// between them.
			if(row["RemarkTime"].ToString()!="")
			{
				model.RemarkTime=DateTime.Parse(row["RemarkTime"].ToString());
			}
			if(row["RemarkInputTime"].ToString()!="")
			{
				model.RemarkInputTime=DateTime.Parse(row["RemarkInputTime"].ToString());
			}
			// RemarkComplete is stored as an integer, so a non-numeric value in this column would
			// make int.Parse throw.
			if(row["RemarkComplete"].ToString()!="")
			{
				model.RemarkComplete=int.Parse(row["RemarkComplete"].ToString());
			}
			if(row["RemarkCompleteTime"].ToString()!="")
			{
				model.RemarkCompleteTime=DateTime.Parse(row["RemarkCompleteTime"].ToString());
			}
			if(row["CategoryId"].ToString()!="")
			{
				model.CategoryId=int.Parse(row["CategoryId"].ToString());
			}
			if(row["InputBy"].ToString()!="")
			{
				model.InputBy=int.Parse(row["InputBy"].ToString());
			}
			if(row["PersonId"].ToString()!="")
			{
				model.PersonId=int.Parse(row["PersonId"].ToString());
			}
			// The two ExtValue columns are plain text and, like the other strings, are copied
			// without a null check.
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
			strSql.Append("select RemarkId,RemarkTitle,RemarkDetail,RemarkAddress,RemarkStatue,RemarkPassWord,RemarkTime,RemarkInputTime,RemarkComplete,RemarkCompleteTime,CategoryId,InputBy,PersonId,ExtValue1,ExtValue2 ");
			strSql.Append(" FROM ConRemark ");
			// strWhere is required to be non-null, and blank input returns the whole table.
			// Otherwise it is appended as raw SQL after " where ", so it must be a complete
			// condition such as "CategoryId=2".
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperSQL.Query(strSql.ToString());
		}

		#endregion  BasicMethod
	}
}
