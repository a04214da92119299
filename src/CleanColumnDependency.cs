using SelsaRen.Common.Dependency;

namespace SelsaRen.Clean
{
    /// <summary>
    /// One column of a column-level dependency and how it is used.
    /// </summary>
    public class CleanColumnDependency
    {
        public CleanColumnDependency(string name, ColumnDependencyType type)
        {
            Name = name;
            Type = type;
        }

        public string Name { get; private set; }

        public ColumnDependencyType Type { get; private set; }

        public override string ToString()
        {
            return Name;
        }
    }
}
