/*
 * Holds one row linking a role id to an account id as plain get/set properties, with no checks.
 * [Serializable] lets instances be serialized whole.
 */
using System;
namespace Maticsoft.Model
{
	/// <summary>
	/// SysRoleOper:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class SysRoleOper
	{
		public SysRoleOper()
		{}
		#region Model
		/// <summary>
		/// All three ids are non-nullable and read as 0 until assigned.
		/// </summary>
		private int _sysoperid;
		private int _roleid;
		private int _accountid;
		private string _extvalue;
		public int SysOperId
		{
			set{ _sysoperid=value;}
			get{return _sysoperid;}
		}
		public int RoleId
		{
			set{ _roleid=value;}
			get{return _roleid;}
		}
		public int AccountId
		{
			set{ _accountid=value;}
			get{return _accountid;}
		}
		public string ExtValue
		{
			set{ _extvalue=value;}
			get{return _extvalue;}
		}
		#endregion Model

	}
}
