using System.Collections;

namespace SelsaRen.Clean.Classes
{
    /// <summary>
    /// Orders strings numerically, putting null or empty strings first.
    /// </summary>
    internal class ParentChildrenSorting : IComparer
    {

        #region IComparer Members

        /// <summary>
        /// This has been added so that we can sort by our own sorting method an iterator results.
        /// This is necessary for the proper importing of the ActivityTables xml file. We need to add
        /// the tables in a specific order so that we can get all the parent/children tables.
        /// This has been done in an iterator so we have to implement our own search method.
        /// </summary>
        /// <param name="a">The first string</param>
        /// <param name="b">The second string</param>
        /// <returns>Result - 1, 0, -1</returns>
        int IComparer.Compare(object a, object b)
        {
            string strA = a as string;
            string strB = b as string;

            if (string.IsNullOrEmpty(strA) && string.IsNullOrEmpty(strB))
                return 0;

            if (string.IsNullOrEmpty(strA))
                return -1;

            if (string.IsNullOrEmpty(strB))
                return 1;

            // A non-numeric value becomes -1 whichever argument it is, so the order does not
            // depend on argument position. Example: "x" against "0" gives -1, and "0"
            // against "x" gives 1.
            int intA = 0;
            // try to parse the input string to an int
            if (!int.TryParse(strA, out intA))
                intA = -1;

            int intB = 0;
            // try to parse the input string to an int
            if (!int.TryParse(strB, out intB))
                intB = -1;

            if (intA > intB)
                return 1;

            if (intA < intB)
                return -1;

            return 0;
        }

        #endregion
    }
}
