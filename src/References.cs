#region usings
using System.Collections;

#endregion

namespace SelsaRen.Clean
{
	/// <summary>
	/// Contains info of file/DB references
	/// </summary>
	public class References
	{
		#region declarations
		/// <summary>
		/// Both lists are exposed as mutable ArrayLists; callers add to them directly.
		/// </summary>
		private ArrayList m_files = new ArrayList();
		private ArrayList m_dbReferences = new ArrayList();
		#endregion
		
		/// <summary>
		/// Default constructor
		/// </summary>
		public References (): base()
		{
		}
		
		/// <summary>
		/// Gets all references count
		/// </summary>
		public int Count 
		{
			get 
			{
				return Files.Count + DbRefs.Count;
			}
		}
		
		/// <summary>
		/// Gets count of references not referring to a local database
		/// </summary>
		public int CountExternalRefs 
		{
			get 
			{
				int count = 0;
				foreach (Reference r in DbRefs ) 
				{
					string location = r.Location;
					// Only database references count here, and file references are never external;
					// the location value is read but not used.
					if (!r.IsLocalReference) count++;
				}
				return count;
			}
		}
		
		/// <summary>
		/// Gets collection of database references
		/// </summary>
		public ArrayList DbRefs 
		{
			get 
			{
				return m_dbReferences;
			}
		}
		
		/// <summary>
		/// Gets collection of file references
		/// </summary>
		public ArrayList Files 
		{
			get 
			{
				return m_files;
			}
		}
		
		/// <summary>
		/// clear the file reference collection
		/// </summary>
		public void ClearFileRefs() 
		{
			// A new list replaces the old one, so any reference a caller took earlier from Files
			// still holds the old entries.
			m_files = new ArrayList();
		}
	}
}
