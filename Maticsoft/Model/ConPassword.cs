/*
 * Carries one ConPassword row through plain get/set properties without checks. pw_Id is a plain
 * int that defaults to 0. The nullable pw_inputTime, CategoryId and inputBy let database nulls
 * stay null.
 */
using System;
namespace Maticsoft.Model
{
	/// <summary>
	/// ConPassword:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class ConPassword
	{
		public ConPassword()
		{}
		#region Model
		private int _pw_id;
		private string _pw_title;
		private string _pw_detail;
		private string _pw_contentpwd;
		private DateTime? _pw_inputtime;
		private int? _categoryid;
		private int? _inputby;
		public int pw_Id
		{
			set{ _pw_id=value;}
			get{return _pw_id;}
		}
		public string pw_Title
		{
			set{ _pw_title=value;}
			get{return _pw_title;}
		}
		public string pw_Detail
		{
			set{ _pw_detail=value;}
			get{return _pw_detail;}
		}
		public string pw_ContentPwd
		{
			set{ _pw_contentpwd=value;}
			get{return _pw_contentpwd;}
		}
		public DateTime? pw_inputTime
		{
			set{ _pw_inputtime=value;}
			get{return _pw_inputtime;}
		}
		public int? CategoryId
		{
			set{ _categoryid=value;}
			get{return _categoryid;}
		}
		public int? inputBy
		{
			set{ _inputby=value;}
			get{return _inputby;}
		}
		#endregion Model

	}
}
