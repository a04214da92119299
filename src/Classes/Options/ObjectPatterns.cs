/*
 * Holds a pattern string, empty by default, and can be built as a copy of another instance. The
 * copy takes the pattern text and keeps a reference back to its source in ClonedObjectPattern.
 */
using System;

namespace SelsaRen.Clean.Classes.Options
{
    public class ObjectPatterns
    {
        #region Fields

        private string m_patterns = string.Empty;
        private ObjectPatterns m_clonedObjectPattern;

        #endregion

        #region Constructors

        public ObjectPatterns()
        {

        }

        /// <summary>
        /// The source itself is kept, not copied, so later edits to it show through
        /// ClonedObjectPattern.
        /// </summary>
        public ObjectPatterns(ObjectPatterns clone)
        {
            if (clone == null)
            {
                throw new ArgumentNullException("clone");
            }

            m_patterns = clone.m_patterns;
            m_clonedObjectPattern = clone;
        }

        #endregion

        #region Properties

         public ObjectPatterns ClonedObjectPattern
        {
            get { return m_clonedObjectPattern; }
            set { m_clonedObjectPattern = value; }
        }

        public string Patterns
        {
            get { return m_patterns; }
            set { m_patterns = value; }
        }

        #endregion
    }
}
