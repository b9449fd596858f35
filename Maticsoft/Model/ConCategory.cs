/*
 * Holds four values in a serializable object whose properties read and write private fields
 * without any checks.
 */
using System;
namespace Maticsoft.Model
{
	/// <summary>
	/// ConCategory:实体类
	/// </summary>
	[Serializable]
	public class ConCategory
	{
		public ConCategory()
		{}
		#region Model
		private int _c_id;
		private string _c_name;
		/// <summary>
		/// Nullable, so this and _c_level start as null until set and can be set back to null.
		/// </summary>
		private int? _c_parentid;
		private int? _c_level;
		public int c_id
		{
			set{ _c_id=value;}
			get{return _c_id;}
		}
		public string c_name
		{
			set{ _c_name=value;}
			get{return _c_name;}
		}
		public int? c_parentId
		{
			set{ _c_parentid=value;}
			get{return _c_parentid;}
		}
		public int? c_level
		{
			set{ _c_level=value;}
			get{return _c_level;}
		}
		#endregion Model

	}
}
