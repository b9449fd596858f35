/*
 * Holds one link record as a serializable set of get/set properties, each backed by a private
 * field with no validation. The nullable int and DateTime fields let values absent from the
 * database stay null.
 */
using System;
namespace Maticsoft.Model
{
	/// <summary>
	/// ConLinks:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class ConLinks
	{
		public ConLinks()
		{}
		#region Model
		private int _link_id;
		private string _link_url;
		private string _link_name;
		private string _link_image;
		private string _link_target;
		private string _link_description;
		/// <summary>
		/// New instances start visible with "Y" and with an empty status rather than null.
		/// </summary>
		private string _link_visible= "Y";
		private string _link_status= "";
		private string _link_pwd;
		/// <summary>
		/// DateTime.Now is read as each instance is created, so link_updated holds the local
		/// construction time until a caller overwrites it.
		/// </summary>
		private DateTime? _link_updated= DateTime.Now;
		private string _link_notes;
		private int? _passwordid;
		private int? _inputby;
		private int? _categoryid;
		private string _extvalue1;
		private string _extvalue2;
		public int link_id
		{
			set{ _link_id=value;}
			get{return _link_id;}
		}
		public string link_url
		{
			set{ _link_url=value;}
			get{return _link_url;}
		}
		public string link_name
		{
			set{ _link_name=value;}
			get{return _link_name;}
		}
		public string link_image
		{
			set{ _link_image=value;}
			get{return _link_image;}
		}
		public string link_target
		{
			set{ _link_target=value;}
			get{return _link_target;}
		}
		public string link_description
		{
			set{ _link_description=value;}
			get{return _link_description;}
		}
		public string link_visible
		{
			set{ _link_visible=value;}
			get{return _link_visible;}
		}
		public string link_status
		{
			set{ _link_status=value;}
			get{return _link_status;}
		}
		public string link_Pwd
		{
			set{ _link_pwd=value;}
			get{return _link_pwd;}
		}
		public DateTime? link_updated
		{
			set{ _link_updated=value;}
			get{return _link_updated;}
		}
		public string link_notes
		{
			set{ _link_notes=value;}
			get{return _link_notes;}
		}
		public int? PasswordId
		{
			set{ _passwordid=value;}
			get{return _passwordid;}
		}
		public int? InputBy
		{
			set{ _inputby=value;}
			get{return _inputby;}
		}
		public int? CategoryId
		{
			set{ _categoryid=value;}
			get{return _categoryid;}
		}
		public string ExtValue1
		{
			set{ _extvalue1=value;}
			get{return _extvalue1;}
		}
		public string ExtValue2
		{
			set{ _extvalue2=value;}
			get{return _extvalue2;}
		}
		#endregion Model

	}
}
