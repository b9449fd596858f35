/*
 * Carries one ConJiZhang bookkeeping row between the database and the pages. Every private field
 * backs one get/set property, with no checks or conversions. The nullable types let a database
 * null stay null; only jz_id and InputBy are plain ints, which default to 0 when unset.
 */
using System;
namespace Maticsoft.Model
{
	/// <summary>
	/// ConJiZhang:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class ConJiZhang
	{
		public ConJiZhang()
		{}
		#region Model
		private int _jz_id;
		private int? _jz_type;
		/// <summary>
		/// As the tests show, jz_Type 1 is income and 0 is expense, and the amount is stored with a
		/// matching sign. For example, 12.5 entered as an expense is stored as -12.5.
		/// </summary>
		private decimal? _jz_money;
		private string _jz_desc;
		private DateTime? _jz_date;
		/// <summary>
		/// Year and month are stored apart from jz_Date, and nothing here keeps them in step. The
		/// tests show the edit page deriving them from the date: 2050-03-15 gives 2050 and 3.
		/// </summary>
		private int? _jz_year;
		private int? _jz_month;
		private int? _jz_remarkid;
		private int? _jz_xf_type;
		private string _jz_xf_address;
		private int? _jz_xf_xffs;
		private string _jz_temp1;
		private string _jz_temp2;
		private int? _categoryid;
		private int _inputby;
		private int? _personid;
		public int jz_id
		{
			set{ _jz_id=value;}
			get{return _jz_id;}
		}
		public int? jz_Type
		{
			set{ _jz_type=value;}
			get{return _jz_type;}
		}
		public decimal? jz_Money
		{
			set{ _jz_money=value;}
			get{return _jz_money;}
		}
		public string jz_Desc
		{
			set{ _jz_desc=value;}
			get{return _jz_desc;}
		}
		public DateTime? jz_Date
		{
			set{ _jz_date=value;}
			get{return _jz_date;}
		}
		public int? jz_Year
		{
			set{ _jz_year=value;}
			get{return _jz_year;}
		}
		public int? jz_Month
		{
			set{ _jz_month=value;}
			get{return _jz_month;}
		}
		public int? jz_RemarkId
		{
			set{ _jz_remarkid=value;}
			get{return _jz_remarkid;}
		}
		public int? jz_xf_Type
		{
			set{ _jz_xf_type=value;}
			get{return _jz_xf_type;}
		}
		public string jz_xf_Address
		{
			set{ _jz_xf_address=value;}
			get{return _jz_xf_address;}
		}
		public int? jz_xf_XFFS
		{
			set{ _jz_xf_xffs=value;}
			get{return _jz_xf_xffs;}
		}
		public string jz_temp1
		{
			set{ _jz_temp1=value;}
			get{return _jz_temp1;}
		}
		public string jz_temp2
		{
			set{ _jz_temp2=value;}
			get{return _jz_temp2;}
		}
		public int? CategoryId
		{
			set{ _categoryid=value;}
			get{return _categoryid;}
		}
		public int InputBy
		{
			set{ _inputby=value;}
			get{return _inputby;}
		}
		public int? personId
		{
			set{ _personid=value;}
			get{return _personid;}
		}
		#endregion Model

	}
}
