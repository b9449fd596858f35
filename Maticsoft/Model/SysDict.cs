/*
 * Carries one SysDict row through plain get/set properties with no checks or conversions.
 * SysDictId is a plain int that defaults to 0, and the nullable and string fields keep database
 * nulls as null.
 */
using System;
namespace Maticsoft.Model
{
	/// <summary>
	/// SysDict:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class SysDict
	{
		public SysDict()
		{}
		#region Model
		private int _sysdictid;
		private string _dicttype;
		private string _dictname;
		private string _dictdesc;
		private int? _dictorder;
		/// <summary>
		/// IsValid is an int? rather than a bool, so any integer or null can be stored; nothing
		/// here limits it to 0 and 1.
		/// </summary>
		private int? _isvalid;
		private string _extvalue1;
		private string _extvalue2;
		private int? _creator;
		private DateTime? _createtime;
		public int SysDictId
		{
			set{ _sysdictid=value;}
			get{return _sysdictid;}
		}
		public string DictType
		{
			set{ _dicttype=value;}
			get{return _dicttype;}
		}
		public string DictName
		{
			set{ _dictname=value;}
			get{return _dictname;}
		}
		public string DictDesc
		{
			set{ _dictdesc=value;}
			get{return _dictdesc;}
		}
		public int? DictOrder
		{
			set{ _dictorder=value;}
			get{return _dictorder;}
		}
		public int? IsValid
		{
			set{ _isvalid=value;}
			get{return _isvalid;}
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
		public int? Creator
		{
			set{ _creator=value;}
			get{return _creator;}
		}
		public DateTime? CreateTime
		{
			set{ _createtime=value;}
			get{return _createtime;}
		}
		#endregion Model

	}
}
