using System;
using System.Collections;
using System.Collections.Generic;
using SelsaRen.Clean.Classes.Options;
using System.Text;
using System.Globalization;

namespace SelsaRen.Clean.Classes
{
	public class SqlObjectCollection:List<SqlObject>
	{

		private bool m_analyze = true;
		private bool m_analyzeAllItems = true;
		private SqlObjectType m_objectType;


		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="type"></param>
		public SqlObjectCollection(SqlObjectType type)
		{
			m_objectType = type;
		}

		/// <summary>
		/// Copy constructor
		/// </summary>
		/// <param name="collection"></param>
		public SqlObjectCollection(SqlObjectCollection collection)
		{
			// Each item is deep-copied through the SqlObject copy constructor; the type and flags
			// are copied from the source.
			m_objectType = collection.m_objectType;
			m_analyze = collection.m_analyze;
			m_analyzeAllItems = collection.m_analyzeAllItems;
			foreach (SqlObject item in collection)
			{
				Add(new SqlObject(item));
			}
		}

		/// <summary>
		/// Get count of selected objects
		/// </summary>
		public int AnalyseCount
		{
			get
			{
				int count = 0;
				foreach (SqlObject item in this)
				{
					if (item.Checked)
						count++;
				}

				return count;
			}
		}

		/// <summary>
		/// Object type
		/// </summary>
		public SqlObjectType Type
		{
			get
			{
				return m_objectType;
			}
		}


		/// <summary>
		/// Should analyze references ?
		/// </summary>
		public bool Analyze
		{
			get
			{
				return m_analyze;
			}
			set
			{
				m_analyze = value;
			}
		}

		/// <summary>
		/// Should analyze all items ?
		/// </summary>
		public bool AnalyzeAllItems
		{
			get { return m_analyzeAllItems; }
			set { m_analyzeAllItems = value; }
		}

		/// <summary>
		/// Get count of selected items that are referenced by any script
		/// </summary>
		public int RefdCount
		{
			get
			{
				int count = 0;
				foreach (SqlObject item in this)
				{
					// Counts only checked items that have at least one database reference; file
					// references are not counted.
					if (item.Checked && item.RefsFrom.DbRefs.Count > 0)
						count++;
				}

				return count;
			}
		}

		/// <summary>
		/// Search for an object in a referenced Database and add it to Deletable List, if it is not there
		/// </summary>
		public static SqlObject FindOrAddToExternalObjects(string name, string owner,
			SqlObjectType ot, string database, string server, SqlObjectCollection dbObjs
			)
		{
			// Owner is matched case-insensitively through GetAll before filtering by server,
			// database and type.
			SqlObject[] objs = dbObjs.GetAll(owner, name, true);
			SqlObject foundObject = null;

			foreach (SqlObject tempObj in objs)
			{
				// Server and database are compared case-insensitively in the current UI culture.
				// If several objects match, the last one wins.
				if (
					tempObj.AdditionalInfoObject.Server.ToLower(
					 CultureInfo.CurrentUICulture) == server.ToLower(CultureInfo.CurrentUICulture) &&
					 tempObj.AdditionalInfoObject.Database.ToLower(
					   CultureInfo.CurrentUICulture) == database.ToLower(CultureInfo.CurrentUICulture) &&
					 tempObj.SqlObjectType == ot)
				{
					foundObject = tempObj;
				}
			}

			if (foundObject == null)
			{
				SqlObject.AdditionalInfo ai = new SqlObject.AdditionalInfo();
				ai.EventNotificationQueue = string.Empty;
				ai.Database = database;
				ai.Server = server;
				ai.IsAggregate = false;

				// A missing object is created as a placeholder and appended to dbObjs, so this
				// call changes the collection it searches.
				foundObject = new SqlObject(name, owner, ot, string.Empty, 70, false, ai);
				dbObjs.Add(foundObject);
			}

			return foundObject;
		}

		/// <summary>
		/// Determins whether object is visible in digital filter setup
		/// </summary>
		/// <param name="filter">DigitalFilter</param>
		/// <param name="val">object's value</param>
		public static bool IsVisibleInDigitalFilter(FilterValue filter, int val)
		{
			// FilterVal must be a boxed DigitalFilterValue, or the cast throws even when UseFilter
			// is false.
			DigitalFilterValue valSelected = (DigitalFilterValue)filter.FilterVal;

			// With the filter off, everything is visible. Zero shows only zero values, and
			// GreaterZero shows only positive values.
			if (filter.UseFilter == false ||
					(valSelected == DigitalFilterValue.Zero && val == 0) ||
					(valSelected == DigitalFilterValue.GreaterZero && val > 0))
				return true;

			return false;
		}

		/// <summary>
		/// Clear all file references for all objects
		/// </summary>
		public void ClearFileRefs()
		{
			foreach (SqlObject item in this)
			{
				item.ClearFileRefs();
			}
		}


		/// <summary>
		/// Clear all references for all objects
		/// </summary>
		public void ClearRefs()
		{
			foreach (SqlObject item in this)
			{
				item.ClearRefs();
			}
		}

		public void CountFileReferences(ref string s, string fileName, List<SingleComment> comments, SearchSettings searchSettings)
		{
			// An empty script text adds no references.
			if (s.Length == 0)
			{
				return;
			}

			foreach (SqlObject obj in this)
			{
				// Only checked objects are searched, matched by name alone with no owner.
				if (obj.Checked && Utilities.FindInStringWithOptions(s, obj.Name, comments, searchSettings))
				{
					obj.AddRefsFromFile(fileName);
				}
			}
		}


		/// <summary>
		/// Get by owner, name and is case insenstive search
		/// </summary>
		public SqlObject Get(string owner, string name, bool isCaseInsensitive, bool schemaless)
		{
			string objOwnerFull;
			string compareOwner;

			foreach (SqlObject obj in this)
			{
				// In schemaless mode both owners become empty, so owner never decides a match.
				objOwnerFull = schemaless ? string.Empty : obj.OwnerFull;
				compareOwner = schemaless ? string.Empty : owner;
				// A null or empty owner acts as a wildcard: it is replaced with each object's own
				// owner.
				if(string.IsNullOrEmpty(owner) && schemaless == false)
				{
					compareOwner = obj.OwnerFull;
				}

				//if case insensitive search
				if ((isCaseInsensitive && objOwnerFull.ToLower(CultureInfo.CurrentUICulture) ==
								compareOwner.ToLower(CultureInfo.CurrentUICulture) &&
								obj.Name.ToLower(CultureInfo.CurrentUICulture) ==
								name.ToLower(CultureInfo.CurrentUICulture))
								||
								//if case sensitive search
								(isCaseInsensitive == false &&
								string.Compare(objOwnerFull, compareOwner, StringComparison.Ordinal) == 0
								&& string.Compare(obj.Name, name, StringComparison.Ordinal) == 0))
					return obj;
			}

			// Returns the first match only, or null if none is found.
			return null;
		}


		/// <summary>
		/// Returns all objects of this by owner and name
		/// </summary>
		public SqlObject[] GetAll(string ownerFull, string name, bool isCaseInsensitive)
		{
			// Unlike Get, an empty owner here is not a wildcard and must match exactly. A null
			// ownerFull throws in case-insensitive mode.
			ArrayList res = new ArrayList();

			foreach (SqlObject obj in this)
			{
				//if case insensitive search
				if ((isCaseInsensitive && obj.OwnerFull.ToLower(CultureInfo.CurrentUICulture) ==
								ownerFull.ToLower(CultureInfo.CurrentUICulture) &&
								obj.Name.ToLower(CultureInfo.CurrentUICulture) ==
								name.ToLower(CultureInfo.CurrentUICulture))
								||
								//if case sensitive search
								(isCaseInsensitive == false &&
								obj.OwnerFull == ownerFull
								&& obj.Name == name))
					res.Add(obj);
			}
			// The matches are copied into a typed array, so an empty result gives a zero-length
			// array, never null.
			SqlObject[] resObj = new SqlObject[res.Count];
			int i = 0;
			foreach (SqlObject obj in res)
			{
				resObj[i] = obj;
				i++;
			}

			return resObj;
		}

        public string GetDropStatement(bool doBackup, StringBuilder objNames)
        {
            return string.Empty;
        }
    }
}
