/*
 * Carries nine values as a serializable object; each property stores to and returns its own
 * private field, with no validation and no defaults beyond those of the field types.
 */
using System;

namespace Maticsoft.Model
{
    /// <summary>
	/// SysDictDetail:实体类
	/// </summary>
	[Serializable]
	public class SysDictDetail
	{
		public SysDictDetail()
		{}
		#region Model
		/// <summary>
		/// Binary serialization of a class marked Serializable records these private fields by
		/// name, so renaming one stops earlier saved data from loading into it.
		/// </summary>
		private int _sysdictdtlid;
		private int _sysdictid;
		private string _dictdtlitem;
		private string _dictdtlvalue1;
		private string _dictdtlvalue2;
		/// <summary>
		/// This and _isvalid are nullable and start as null, while the two non-nullable ids above
		/// start at 0 and the strings start as null.
		/// </summary>
		private int? _dictdtlorder;
		private int? _isvalid;
		private string _extvalue1;
		private string _extvalue2;
		public int SysDictDtlId
		{
			set{ _sysdictdtlid=value;}
			get{return _sysdictdtlid;}
		}
		public int SysDictId
		{
			set{ _sysdictid=value;}
			get{return _sysdictid;}
		}
		public string DictDtlItem
		{
			set{ _dictdtlitem=value;}
			get{return _dictdtlitem;}
		}
		public string DictDtlValue1
		{
			set{ _dictdtlvalue1=value;}
			get{return _dictdtlvalue1;}
		}
		public string DictDtlValue2
		{
			set{ _dictdtlvalue2=value;}
			get{return _dictdtlvalue2;}
		}
		public int? DictDtlOrder
		{
			set{ _dictdtlorder=value;}
			get{return _dictdtlorder;}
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
		#endregion Model

	}
}
