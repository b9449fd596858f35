/*
 * Carries one SysPersonnel row through plain get/set properties without checks or conversions.
 * PerId is a plain int that is 0 when unset. All other fields are nullable or strings, so a row
 * holding only PerId, DeptId and PerName, as the tests insert, maps with the rest left null.
 */
using System;
namespace Maticsoft.Model
{
	/// <summary>
	/// SysPersonnel:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class SysPersonnel
	{
		public SysPersonnel()
		{}
		#region Model
		private int _perid;
		/// <summary>
		/// The tests insert people with DeptId 1 and choose department 1 before picking them from
		/// the person list.
		/// </summary>
		private int? _deptid;
		private string _perno;
		private string _pername;
		private string _persex;
		private DateTime? _perbirthday;
		private string _pernation;
		private string _pernativeplace;
		private string _remark;
		private int? _creator;
		private DateTime? _createtime;
		private string _extvalue1;
		private string _extvalue2;
		public int PerId
		{
			set{ _perid=value;}
			get{return _perid;}
		}
		public int? DeptId
		{
			set{ _deptid=value;}
			get{return _deptid;}
		}
		public string PerNo
		{
			set{ _perno=value;}
			get{return _perno;}
		}
		public string PerName
		{
			set{ _pername=value;}
			get{return _pername;}
		}
		public string PerSex
		{
			set{ _persex=value;}
			get{return _persex;}
		}
		public DateTime? PerBirthday
		{
			set{ _perbirthday=value;}
			get{return _perbirthday;}
		}
		public string PerNation
		{
			set{ _pernation=value;}
			get{return _pernation;}
		}
		public string PerNativePlace
		{
			set{ _pernativeplace=value;}
			get{return _pernativeplace;}
		}
		public string Remark
		{
			set{ _remark=value;}
			get{return _remark;}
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
