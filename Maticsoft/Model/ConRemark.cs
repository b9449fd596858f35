/*
 * Holds one remark record as private fields behind plain get/set properties, with no checks or
 * logic. [Serializable] lets instances be serialized whole. Only RemarkComplete starts with a
 * value; every other field stays null or 0 until assigned.
 */
using System;
namespace Maticsoft.Model
{
	/// <summary>
	/// ConRemark:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class ConRemark
	{
		public ConRemark()
		{}
		#region Model
		/// <summary>
		/// Non-nullable, so an unassigned id reads as 0.
		/// </summary>
		private int _remarkid;
		private string _remarktitle;
		private string _remarkdetail;
		private string _remarkaddress;
		private string _remarkstatue;
		/// <summary>
		/// Held exactly as assigned; nothing here changes or checks it.
		/// </summary>
		private string _remarkpassword;
		private DateTime? _remarktime;
		private DateTime? _remarkinputtime;
		/// <summary>
		/// Starts at 0 rather than null, so a new remark reads as 0 until RemarkComplete is set,
		/// and setting it to null is still allowed.
		/// </summary>
		private int? _remarkcomplete=0;
		/// <summary>
		/// Independent of RemarkComplete: setting one never updates the other.
		/// </summary>
		private DateTime? _remarkcompletetime;
		/// <summary>
		/// These three ids are nullable, so a remark may have no category, no input account or no
		/// person attached.
		/// </summary>
		private int? _categoryid;
		private int? _inputby;
		private int? _personid;
		private string _extvalue1;
		private string _extvalue2;
		public int RemarkId
		{
			set{ _remarkid=value;}
			get{return _remarkid;}
		}
		public string RemarkTitle
		{
			set{ _remarktitle=value;}
			get{return _remarktitle;}
		}
		public string RemarkDetail
		{
			set{ _remarkdetail=value;}
			get{return _remarkdetail;}
		}
		public string RemarkAddress
		{
			set{ _remarkaddress=value;}
			get{return _remarkaddress;}
		}
		public string RemarkStatue
		{
			set{ _remarkstatue=value;}
			get{return _remarkstatue;}
		}
		public string RemarkPassWord
		{
			set{ _remarkpassword=value;}
			get{return _remarkpassword;}
		}
		public DateTime? RemarkTime
		{
			set{ _remarktime=value;}
			get{return _remarktime;}
		}
		public DateTime? RemarkInputTime
		{
			set{ _remarkinputtime=value;}
			get{return _remarkinputtime;}
		}
		public int? RemarkComplete
		{
			set{ _remarkcomplete=value;}
			get{return _remarkcomplete;}
		}
		public DateTime? RemarkCompleteTime
		{
			set{ _remarkcompletetime=value;}
			get{return _remarkcompletetime;}
		}
		public int? CategoryId
		{
			set{ _categoryid=value;}
			get{return _categoryid;}
		}
		public int? InputBy
		{
			set{ _inputby=value;}
			get{return _inputby;}
		}
		public int? PersonId
		{
			set{ _personid=value;}
			get{return _personid;}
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
