/*
 * Carries one SysRole row. DAL.SysRole.DataRowToModel leaves Creator and CreateTime null when
 * their columns are null, and Add and Update send those nulls back as DBNull.
 */
using System;
namespace Maticsoft.Model
{
	/// <summary>
	/// SysRole:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class SysRole
	{
		public SysRole()
		{}
		#region Model
		private int _roleid;
		private string _rolename;
		private string _roledetail;
		private int? _creator;
		private DateTime? _createtime;
		public int RoleId
		{
			set{ _roleid=value;}
			get{return _roleid;}
		}
		public string RoleName
		{
			set{ _rolename=value;}
			get{return _rolename;}
		}
		public string RoleDetail
		{
			set{ _roledetail=value;}
			get{return _roledetail;}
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
