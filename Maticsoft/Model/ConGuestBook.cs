/*
 * Holds one guest-book record as private fields behind plain get/set properties, with no checks or
 * logic. [Serializable] lets instances be serialized whole.
 */
using System;
namespace Maticsoft.Model
{
	/// <summary>
	/// ConGuestBook:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class ConGuestBook
	{
		public ConGuestBook()
		{}
		#region Model
		private int _g_id;
		/// <summary>
		/// Nullable, so a record can carry no parent id at all rather than a placeholder number.
		/// </summary>
		private int? _g_parentid;
		private string _g_nnames;
		private string _g_title;
		private string _g_content;
		private string _g_status;
		private string _g_email;
		private string _g_photo;
		private string _g_qq;
		private string _g_msn;
		private string _g_url;
		private DateTime? _g_createtime;
		/// <summary>
		/// Non-nullable, so an instance that was never assigned an id reports 0.
		/// </summary>
		public int g_Id
		{
			set{ _g_id=value;}
			get{return _g_id;}
		}
		public int? g_parentId
		{
			set{ _g_parentid=value;}
			get{return _g_parentid;}
		}
		public string g_Nnames
		{
			set{ _g_nnames=value;}
			get{return _g_nnames;}
		}
		public string g_Title
		{
			set{ _g_title=value;}
			get{return _g_title;}
		}
		public string g_Content
		{
			set{ _g_content=value;}
			get{return _g_content;}
		}
		public string g_Status
		{
			set{ _g_status=value;}
			get{return _g_status;}
		}
		public string g_Email
		{
			set{ _g_email=value;}
			get{return _g_email;}
		}
		public string g_Photo
		{
			set{ _g_photo=value;}
			get{return _g_photo;}
		}
		public string g_QQ
		{
			set{ _g_qq=value;}
			get{return _g_qq;}
		}
		public string g_MSN
		{
			set{ _g_msn=value;}
			get{return _g_msn;}
		}
		public string g_URL
		{
			set{ _g_url=value;}
			get{return _g_url;}
		}
		/// <summary>
		/// Nullable; stays null until a time is assigned, since neither the constructor nor the
		/// field sets one.
		/// </summary>
		public DateTime? g_CreateTime
		{
			set{ _g_createtime=value;}
			get{return _g_createtime;}
		}
		#endregion Model

	}
}
