/*
 * Carries ten values as a serializable object; properties pass values straight to and from private
 * fields with no validation, so codes, names and ids are checked only by callers.
 */
using System;

namespace Maticsoft.Model
{
   /// <summary>
	/// SysPersonnelDept:实体类
	/// </summary>
	[Serializable]
	public class SysPersonnelDept
	{
		public SysPersonnelDept()
		{}
		#region Model
		/// <summary>
		/// A plain int, so an instance whose DeptId was never set reports 0 rather than null.
		/// </summary>
		private int _deptid;
		private string _deptcode;
		private string _deptname;
		private string _deptdesc;
		/// <summary>
		/// Nullable, like _deptorder and _isvalid: each starts as null and can be reset to null,
		/// unlike the string fields, which start as null too.
		/// </summary>
		private int? _superdeptid;
		private int? _deptorder;
		private int? _isvalid;
		private string _remark;
		private string _extvalue1;
		private string _extvalue2;
		public int DeptId
		{
			set{ _deptid=value;}
			get{return _deptid;}
		}
		public string DeptCode
		{
			set{ _deptcode=value;}
			get{return _deptcode;}
		}
		public string DeptName
		{
			set{ _deptname=value;}
			get{return _deptname;}
		}
		public string DeptDesc
		{
			set{ _deptdesc=value;}
			get{return _deptdesc;}
		}
		public int? SuperDeptId
		{
			set{ _superdeptid=value;}
			get{return _superdeptid;}
		}
		public int? DeptOrder
		{
			set{ _deptorder=value;}
			get{return _deptorder;}
		}
		public int? IsValid
		{
			set{ _isvalid=value;}
			get{return _isvalid;}
		}
		public string Remark
		{
			set{ _remark=value;}
			get{return _remark;}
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
