/*
 * Stores and reads link records in ConLinks through DbHelperSQL, with a counter that can filter on
 * link_visible. Add and Update bind fifteen columns, including link_Pwd and PasswordId, as
 * positional OleDb parameters. GetModel loads one row by link_id and hands it to DataRowToModel,
 * and GetList returns every column under a caller-supplied condition. Nothing is kept between
 * calls.
 */
using System;
using System.Data;
using System.Text;
using System.Data.OleDb;
using Maticsoft.DBUtility;
namespace Maticsoft.DAL
{
	/// <summary>
	/// 数据访问类:ConLinks
	/// </summary>
	public class ConLinks
	{
		public ConLinks()
		{}
		#region  BasicMethod

		/// <summary>
		/// 链接数量：public 公开，private 私有，all 全部
		/// </summary>
		public int GetLinksCount(string link_visible)
		{
			// Only the exact lowercase "all" skips the filter. Any other text, such as "public" or
			// "private", counts rows whose link_visible equals it, so "All" counts rows holding
			// that literal value. A null argument throws before any query runs.
			if (link_visible.Equals("all"))
			{
				return Convert.ToInt32(DbHelperSQL.GetSingle("select count(1) from ConLinks"));
			}
			OleDbParameter[] parameters = {
					new OleDbParameter("@link_visible", OleDbType.VarChar,50)};
			parameters[0].Value = link_visible;

			// The visibility value is bound as a parameter, not joined into the SQL text, so it is
			// compared literally.
			return Convert.ToInt32(DbHelperSQL.GetSingle("select count(1) from ConLinks where link_visible=@link_visible",parameters));
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(Maticsoft.Model.ConLinks model)
		{
			// link_id is not in the column list, so the database supplies it. Success is reported
			// only as a bool.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into ConLinks(");
			strSql.Append("link_url,link_name,link_image,link_target,link_description,link_visible,link_status,link_Pwd,link_updated,link_notes,PasswordId,InputBy,CategoryId,ExtValue1,ExtValue2)");
			strSql.Append(" values (");
			strSql.Append("@link_url,@link_name,@link_image,@link_target,@link_description,@link_visible,@link_status,@link_Pwd,@link_updated,@link_notes,@PasswordId,@InputBy,@CategoryId,@ExtValue1,@ExtValue2)");
			// Text parameters are sized at 50, except link_description at 500.
			OleDbParameter[] parameters = {
						new OleDbParameter("@link_url", OleDbType.VarChar,50),
						new OleDbParameter("@link_name", OleDbType.VarChar,50),
						new OleDbParameter("@link_image", OleDbType.VarChar,50),
						new OleDbParameter("@link_target", OleDbType.VarChar,50),
						new OleDbParameter("@link_description", OleDbType.VarChar,500),
						new OleDbParameter("@link_visible", OleDbType.VarChar,50),
						new OleDbParameter("@link_status", OleDbType.VarChar,50),
						new OleDbParameter("@link_Pwd", OleDbType.VarChar,50),
						new OleDbParameter("@link_updated", OleDbType.Date),
						new OleDbParameter("@link_notes", OleDbType.VarChar,50),
						new OleDbParameter("@PasswordId", OleDbType.Integer,4),
						new OleDbParameter("@InputBy", OleDbType.Integer,4),
						new OleDbParameter("@CategoryId", OleDbType.Integer,4),
						new OleDbParameter("@ExtValue1", OleDbType.VarChar,50),
						new OleDbParameter("@ExtValue2", OleDbType.VarChar,50)};
			// Binding is positional, so these assignments follow the placeholder order of the
			// insert; e.g. parameters[7] is link_Pwd because @link_Pwd is the eighth placeholder.
			parameters[0].Value = model.link_url;
			parameters[1].Value = model.link_name;
			parameters[2].Value = model.link_image;
			parameters[3].Value = model.link_target;
			parameters[4].Value = model.link_description;
			parameters[5].Value = model.link_visible;
			parameters[6].Value = model.link_status;
			parameters[7].Value = model.link_Pwd;
			parameters[8].Value = model.link_updated;
			parameters[9].Value = model.link_notes;
			parameters[10].Value = model.PasswordId;
			parameters[11].Value = model.InputBy;
			parameters[12].Value = model.CategoryId;
			parameters[13].Value = model.ExtValue1;
			parameters[14].Value = model.ExtValue2;

			// True when at least one row was inserted.
			int rows=DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
			return rows > 0;
		}

		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Maticsoft.Model.ConLinks model)
		{
			// All fifteen columns are overwritten. The model should come from GetModel so it
			// carries every field, or unset fields are written as their defaults.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update ConLinks set ");
			strSql.Append("link_url=@link_url,");
			strSql.Append("link_name=@link_name,");
			strSql.Append("link_image=@link_image,");
			strSql.Append("link_target=@link_target,");
			strSql.Append("link_description=@link_description,");
			strSql.Append("link_visible=@link_visible,");
			strSql.Append("link_status=@link_status,");
			strSql.Append("link_Pwd=@link_Pwd,");
			strSql.Append("link_updated=@link_updated,");
			strSql.Append("link_notes=@link_notes,");
			strSql.Append("PasswordId=@PasswordId,");
			strSql.Append("InputBy=@InputBy,");
			strSql.Append("CategoryId=@CategoryId,");
			strSql.Append("ExtValue1=@ExtValue1,");
			strSql.Append("ExtValue2=@ExtValue2");
			strSql.Append(" where link_id=@link_id");
			// @link_id is the sixteenth parameter because the WHERE placeholder comes after the
			// fifteen SET placeholders.
			OleDbParameter[] parameters = {
						new OleDbParameter("@link_url", OleDbType.VarChar,50),
						new OleDbParameter("@link_name", OleDbType.VarChar,50),
						new OleDbParameter("@link_image", OleDbType.VarChar,50),
						new OleDbParameter("@link_target", OleDbType.VarChar,50),
						new OleDbParameter("@link_description", OleDbType.VarChar,500),
						new OleDbParameter("@link_visible", OleDbType.VarChar,50),
						new OleDbParameter("@link_status", OleDbType.VarChar,50),
						new OleDbParameter("@link_Pwd", OleDbType.VarChar,50),
						new OleDbParameter("@link_updated", OleDbType.Date),
						new OleDbParameter("@link_notes", OleDbType.VarChar,50),
						new OleDbParameter("@PasswordId", OleDbType.Integer,4),
						new OleDbParameter("@InputBy", OleDbType.Integer,4),
						new OleDbParameter("@CategoryId", OleDbType.Integer,4),
						new OleDbParameter("@ExtValue1", OleDbType.VarChar,50),
						new OleDbParameter("@ExtValue2", OleDbType.VarChar,50),
						new OleDbParameter("@link_id", OleDbType.Integer,4)};
			parameters[0].Value = model.link_url;
			parameters[1].Value = model.link_name;
			parameters[2].Value = model.link_image;
			parameters[3].Value = model.link_target;
			parameters[4].Value = model.link_description;
			parameters[5].Value = model.link_visible;
			parameters[6].Value = model.link_status;
			parameters[7].Value = model.link_Pwd;
			parameters[8].Value = model.link_updated;
			parameters[9].Value = model.link_notes;
			parameters[10].Value = model.PasswordId;
			parameters[11].Value = model.InputBy;
			parameters[12].Value = model.CategoryId;
			parameters[13].Value = model.ExtValue1;
			parameters[14].Value = model.ExtValue2;
			parameters[15].Value = model.link_id;

			// False when no row has this link_id.
			int rows=DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
			return rows > 0;
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(int link_id)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from ConLinks ");
			strSql.Append(" where link_id=@link_id");
			OleDbParameter[] parameters = {
						new OleDbParameter("@link_id", OleDbType.Integer,4)};
			parameters[0].Value = link_id;

			// False when nothing was deleted.
			int rows=DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
			return rows > 0;
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Maticsoft.Model.ConLinks GetModel(int link_id)
		{
			// Returns null for an unknown link_id, so callers must handle a missing record. top 1
			// limits the read to one row.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select  top 1 link_id,link_url,link_name,link_image,link_target,link_description,link_visible,link_status,link_Pwd,link_updated,link_notes,PasswordId,InputBy,CategoryId,ExtValue1,ExtValue2 from ConLinks ");
			strSql.Append(" where link_id=@link_id");
			OleDbParameter[] parameters = {
						new OleDbParameter("@link_id", OleDbType.Integer,4)};
			parameters[0].Value = link_id;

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
		public Maticsoft.Model.ConLinks DataRowToModel(DataRow row)
		{
			// link_id, link_updated and the three integer ids are parsed only when their text is
			// non-empty, since DBNull converts to "". A DBNull link_updated therefore leaves the
			// model's default date. The text columns are copied directly with DBNull becoming "",
			// so a missing link_image gives an empty string, never null.
			Maticsoft.Model.ConLinks model=new Maticsoft.Model.ConLinks();
			if(row["link_id"].ToString()!="")
			{
				model.link_id=int.Parse(row["link_id"].ToString());
			}
			model.link_url=row["link_url"].ToString();
			model.link_name=row["link_name"].ToString();
			model.link_image=row["link_image"].ToString();
			model.link_target=row["link_target"].ToString();
			model.link_description=row["link_description"].ToString();
			model.link_visible=row["link_visible"].ToString();
			model.link_status=row["link_status"].ToString();
			model.link_Pwd=row["link_Pwd"].ToString();
			if(row["link_updated"].ToString()!="")
			{
				model.link_updated=DateTime.Parse(row["link_updated"].ToString());
			}
			model.link_notes=row["link_notes"].ToString();
			if(row["PasswordId"].ToString()!="")
			{
				model.PasswordId=int.Parse(row["PasswordId"].ToString());
			}
			if(row["InputBy"].ToString()!="")
			{
				model.InputBy=int.Parse(row["InputBy"].ToString());
			}
			if(row["CategoryId"].ToString()!="")
			{
				model.CategoryId=int.Parse(row["CategoryId"].ToString());
			}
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
			// Row order is not set here. A blank strWhere lists every link, and any other text is
			// placed after WHERE as written.
			strSql.Append("select link_id,link_url,link_name,link_image,link_target,link_description,link_visible,link_status,link_Pwd,link_updated,link_notes,PasswordId,InputBy,CategoryId,ExtValue1,ExtValue2 ");
			strSql.Append(" FROM ConLinks ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperSQL.Query(strSql.ToString());
		}

		#endregion  BasicMethod
	}
}
