// Stand-in for the maker's dependency viewer library: its option and display enums.
namespace SelsaRen.Common.DependencyViewer.Shared
{
    public enum DependencyDisplayType
    {
        Children,
        Descendants,
        ParentsAndChildren,
        ParentsAndDescendants
    }

    public enum LayoutType
    {
        Circular,
        Flow,
        Hierarchical,
        Orthogonal
    }
}

namespace SelsaRen.Common.DependencyViewer
{
    public enum ImageFormat
    {
        BMP,
        GIF,
        JPEG,
        PNG
    }

    // Object kinds that have their own shape options; the values index the option arrays.
    public enum ItemType
    {
        Datatype,
        Default,
        Function,
        Procedure,
        Rule,
        Role,
        Table,
        Trigger,
        User,
        View,
        Assembly,
        AsymetricKey,
        Certificate,
        Contract,
        EventNotification,
        ExternalDataSource,
        ExternalFileFormat,
        FilegroupConstraint,
        FTSL,
        MessageType,
        PartitionFunction,
        PartitionSchema,
        Queue,
        Route,
        DDLTrigger,
        RemoteServiceBinding,
        Service,
        Sequence,
        SearchPropertyList,
        SymetricKey,
        Synonym,
        XMLSchemaCollection
    }

    public enum ItemStencil
    {
        Default,
        Rectangle,
        RoundedRectangle,
        Ellipse,
        Circle,
        Diamond,
        Octagon,
        TopTriangle,
        BottomTriangle,
        LeftTriangle,
        RightTriangle,
        Table
    }
}
