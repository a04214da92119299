using System;
using System.Globalization;

namespace SelsaRen.Clean.Classes
{
	/// <summary>
	/// Identifies an object by key, or by type, owner and name when there is no key. Null inputs
	/// are stored as empty strings.
	/// </summary>
	public class SqlObjectIdent:IComparable
	{
		private string m_key;
		private string m_name;
		private string m_owner;
		private SqlObjectType m_sqlObjectType;

		/// <summary>
		/// Constructor
		/// </summary>
		public SqlObjectIdent(string key, SqlObjectType type, string name, string owner)
		{
			// Replacing nulls with empty strings keeps CompareTo and GetHashCode from failing on
			// null.
			m_key = key ?? string.Empty;
			m_sqlObjectType = type;
			m_owner = owner ?? string.Empty;
			m_name = name ?? string.Empty;
		}

		/// <summary>
		/// Copy constructor
		/// </summary>
		public SqlObjectIdent(SqlObjectIdent obj)
		{
			m_key = obj.Key ?? string.Empty;
			m_sqlObjectType = obj.SqlObjectType;
			m_owner = obj.Owner ?? string.Empty;
			m_name = obj.Name ?? string.Empty;
		}

		/// <summary>
		/// Get Key
		/// </summary>
		public string Key
		{
			get
			{
				return m_key;
			}
		}

		/// <summary>
		/// The Name
		/// </summary>
		public string Name
		{
			get
			{
				return m_name;
			}
		}

		/// <summary>
		/// The Owner
		/// </summary>
		public string Owner
		{
			get
			{
				return m_owner;
			}
		}

		/// <summary>
		/// Get SqlObjectType
		/// </summary>
		public SqlObjectType SqlObjectType
		{
			get
			{
				return m_sqlObjectType;
			}
		}

		/// <summary>
		/// Comparer
		/// </summary>
		public int CompareTo(object obj)
		{
			SqlObjectIdent val = obj as SqlObjectIdent;

			// Null or a different type sorts as -1, so Equals returns false for them.
			if (obj == null || val == null)
				return -1;

			// Keys are used only when both sides have one. A keyed object sorts before a keyless
			// one, so the result is the same in either order.
			if (string.IsNullOrEmpty(m_key) != string.IsNullOrEmpty(val.m_key))
				return string.IsNullOrEmpty(m_key) ? 1 : -1;
			if (string.IsNullOrEmpty(m_key))
			{
				// If either side has no owner, owner is left out, so "dbo.T" equals an ownerless
				// "T" of the same type.
				if (string.IsNullOrEmpty(Owner) || string.IsNullOrEmpty(val.Owner))
				{
					string valThis = string.Format(CultureInfo.InvariantCulture, "{0}.{1}", SqlObjectType, Name);
					string valCompare = string.Format(CultureInfo.InvariantCulture, "{0}.{1}", val.SqlObjectType, val.Name);

					return string.Compare(valThis, valCompare, StringComparison.OrdinalIgnoreCase);
				}
				string thisVal = string.Format(CultureInfo.InvariantCulture, "{0}.{1}.{2}", SqlObjectType, Owner, Name);
				string valComp = string.Format(CultureInfo.InvariantCulture, "{0}.{1}.{2}", val.SqlObjectType, val.Owner, val.Name);

				return string.Compare(thisVal, valComp, StringComparison.OrdinalIgnoreCase);
			}

			// Keys are compared culture-sensitively and case-sensitively, unlike the name path,
			// which ignores case.
			return string.Compare(m_key, val.m_key, StringComparison.CurrentCulture);
		}

		/// <summary>
		/// Overriden
		/// </summary>
		public override bool Equals(object obj)
		{
			return CompareTo(obj) == 0;
		}

		/// <summary>
		/// Overriden
		/// </summary>
		public override int GetHashCode()
		{
			// The hash uses the key when there is one, else type and name ignoring case, matching
			// the comparison used by CompareTo.
			if (!string.IsNullOrEmpty(m_key))
				return StringComparer.CurrentCulture.GetHashCode(m_key);
			return StringComparer.OrdinalIgnoreCase.GetHashCode(string.Format(CultureInfo.InvariantCulture, "{0}.{1}", SqlObjectType, Name));
		}
	}
}
