// Stand-in for the Janus WinForms control suite: GridEX enums (the values the program uses).
using System;

namespace Janus.Windows.GridEX
{
    public enum RowType { Record, GroupHeader, FilterRow }

    public enum InheritableBoolean { Default, True, False }

    public enum VisualStyle { Standard, Office2007, Office2010 }

    public enum BorderStyle { None, Flat, FixedSingle }

    public enum HideSelection { Highlight, HighlightInactive, InactiveGrid }

    public enum TabKeyBehavior { ControlNavigation, NextControl }

    public enum EnterKeyBehavior { NextRow, MoveToNextControl }

    public enum SelectionMode { None, SinglePosition, MultipleSelection }

    public enum UpdateMode { CellUpdate, WhenValueChanges }

    public enum FilterMode { None, Automatic }

    public enum FilterEditType { TextBox, Combo }

    public enum ColumnAutoSizeMode { AllCellsAndHeader, AllCells }

    public enum FocusCellDisplayMode { UseSelectedFormatStyle, UseFocusCellFormatStyle, Always }

    public enum FocusStyle { None, SingleCell, Solid }

    public enum GridLines { Both, None }

    public enum GridLineStyle { Solid }

    public enum GroupRowVisualStyle { UseControlStyle, UseRowStyle, Outlook, Outlook2003 }

    public enum RowCheckStateBehavior { Automatic, CheckCurrentRowOnly }

    [Flags]
    public enum ThemedArea { None = 0 }

    [Flags]
    public enum GridEXOwnerDrawnArea { None = 0, GroupRows = 1 }

    public enum OwnerDrawnArea { GroupsArea }

    public enum Office2007ColorScheme { Default, Custom }

    public enum Appearance { Flat, FlatBorderless }

    public enum ButtonAppearance { Regular, Flat, FlatBorderless }

    public enum ButtonStyle { NoButton, Ellipsis, ButtonImage }

    public enum TextAlignment { Near, Center, Far }

    public enum GridArea { Nothing, ColumnHeader, Cell, GroupRow }

    public enum ConditionOperator
    {
        Equal, NotEqual, Contains, NotContains, BeginsWith, EndsWith,
        GreaterThan, GreaterThanOrEqualTo, LessThan, LessThanOrEqualTo
    }

    internal enum ColumnType { Text, CheckBox, Image }
}

namespace Janus.Data
{
    public enum LogicalOperator { And, Or }
}
