/*
 * Holds one statistics record as a serializable set of plain get/set properties over private
 * fields. Apart from stat_id, every value is nullable or a string, so an unset amount, user, time
 * or period stays null.
 */
using System;
namespace Maticsoft.Model
{
	/// <summary>
	/// ConStatistics:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class ConStatistics
	{
		public ConStatistics()
		{}
		#region Model
		/// <summary>
		/// stat_id is non-nullable and stays 0 until assigned.
		/// </summary>
		private int _stat_id;
		private string _stat_type;
		private decimal? _stat_inmonty;
		private decimal? _stat_outmonty;
		/// <summary>
		/// No code here derives stat_money from stat_inMonty and stat_outMonty, so each of the
		/// three amounts is set on its own.
		/// </summary>
		private decimal? _stat_money;
		private int? _stat_inputby;
		private DateTime? _stat_inputtime;
		/// <summary>
		/// Year and month are kept as separate nullable ints with no range check.
		/// </summary>
		private int? _stat_year;
		private int? _stat_month;
		private string _stat_memo;
		private string _stat_temp1;
		private string _stat_temp2;
		public int stat_id
		{
			set{ _stat_id=value;}
			get{return _stat_id;}
		}
		public string stat_type
		{
			set{ _stat_type=value;}
			get{return _stat_type;}
		}
		public decimal? stat_inMonty
		{
			set{ _stat_inmonty=value;}
			get{return _stat_inmonty;}
		}
		public decimal? stat_outMonty
		{
			set{ _stat_outmonty=value;}
			get{return _stat_outmonty;}
		}
		public decimal? stat_money
		{
			set{ _stat_money=value;}
			get{return _stat_money;}
		}
		public int? stat_inputby
		{
			set{ _stat_inputby=value;}
			get{return _stat_inputby;}
		}
		public DateTime? stat_inputtime
		{
			set{ _stat_inputtime=value;}
			get{return _stat_inputtime;}
		}
		public int? stat_year
		{
			set{ _stat_year=value;}
			get{return _stat_year;}
		}
		public int? stat_month
		{
			set{ _stat_month=value;}
			get{return _stat_month;}
		}
		public string stat_memo
		{
			set{ _stat_memo=value;}
			get{return _stat_memo;}
		}
		public string stat_temp1
		{
			set{ _stat_temp1=value;}
			get{return _stat_temp1;}
		}
		public string stat_temp2
		{
			set{ _stat_temp2=value;}
			get{return _stat_temp2;}
		}
		#endregion Model

	}
}
