/*
 * Holds one system account as private fields behind plain get/set properties, with no checks or
 * logic. [Serializable] lets instances be serialized whole. The non-nullable ints read as 0 until
 * assigned, and the others as null.
 */
using System;
namespace Maticsoft.Model
{
	/// <summary>
	/// SysAccount:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class SysAccount
	{
		public SysAccount()
		{}
		#region Model
		private int _sysaccountid;
		/// <summary>
		/// Non-nullable, so an account always carries some SysPerId value, 0 when unset.
		/// </summary>
		private int _sysperid;
		private string _accountname;
		/// <summary>
		/// Two separate password strings are kept; the class does not link, derive or compare them.
		/// </summary>
		private string _accountloginpwd;
		private string _accountenpwd;
		private string _accountemail;
		private string _accountphone;
		private int? _accountorder;
		/// <summary>
		/// Plain int, not bool; it reads 0 until assigned, and the class puts no limit on its
		/// range.
		/// </summary>
		private int _isvalid;
		private string _extvalue1;
		private string _extvalue2;
		/// <summary>
		/// Nullable, unlike SysPerId, so an account may have no creator recorded.
		/// </summary>
		private int? _creator;
		private DateTime? _createtime;
		public int SysAccountId
		{
			set{ _sysaccountid=value;}
			get{return _sysaccountid;}
		}
		public int SysPerId
		{
			set{ _sysperid=value;}
			get{return _sysperid;}
		}
		public string AccountName
		{
			set{ _accountname=value;}
			get{return _accountname;}
		}
		public string AccountLoginPwd
		{
			set{ _accountloginpwd=value;}
			get{return _accountloginpwd;}
		}
		public string AccountEnPwd
		{
			set{ _accountenpwd=value;}
			get{return _accountenpwd;}
		}
		public string AccountEmail
		{
			set{ _accountemail=value;}
			get{return _accountemail;}
		}
		public string AccountPhone
		{
			set{ _accountphone=value;}
			get{return _accountphone;}
		}
		public int? AccountOrder
		{
			set{ _accountorder=value;}
			get{return _accountorder;}
		}
		public int IsValid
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
