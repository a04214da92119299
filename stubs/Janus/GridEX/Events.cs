// Stand-in for the Janus WinForms control suite: GridEX event arguments and handlers.
using System;
using System.Drawing;

namespace Janus.Windows.GridEX
{
    public delegate void RowActionEventHandler(object sender, RowActionEventArgs e);
    public delegate void ColumnActionEventHandler(object sender, ColumnActionEventArgs e);
    public delegate void RowLoadEventHandler(object sender, RowLoadEventArgs e);
    public delegate void RowCheckStateChangeEventHandler(object sender, RowCheckStateChangeEventArgs e);
    public delegate void DrawGridAreaEventHandler(object sender, DrawGridAreaEventArgs e);
    public delegate void EditingCellEventHandler(object sender, EditingCellEventArgs e);
    public delegate void CurrentCellChangingEventHandler(object sender, CurrentCellChangingEventArgs e);

    public class RowActionEventArgs : EventArgs
    {
        public RowActionEventArgs(GridEXRow row) { Row = row; }
        public GridEXRow Row { get; private set; }
    }

    public class ColumnActionEventArgs : EventArgs
    {
        public ColumnActionEventArgs(GridEXColumn column) { Column = column; }
        public GridEXColumn Column { get; private set; }
    }

    public class RowLoadEventArgs : EventArgs
    {
        public RowLoadEventArgs(GridEXRow row) { Row = row; }
        public GridEXRow Row { get; private set; }
    }

    public class RowCheckStateChangeEventArgs : EventArgs
    {
        public RowCheckStateChangeEventArgs(GridEXRow row) { Row = row; }
        public GridEXRow Row { get; private set; }
    }

    public class EditingCellEventArgs : EventArgs
    {
        public EditingCellEventArgs(GridEXColumn column) { Column = column; }
        public GridEXColumn Column { get; private set; }
        public bool Cancel { get; set; }
    }

    public class CurrentCellChangingEventArgs : EventArgs
    {
        public CurrentCellChangingEventArgs(GridEXRow row) { Row = row; }
        public GridEXRow Row { get; private set; }
    }

    public class ErrorEventArgs : EventArgs
    {
        public ErrorEventArgs(string message) { ErrorMessage = message; DisplayErrorMessage = true; }
        public string ErrorMessage { get; private set; }
        public bool DisplayErrorMessage { get; set; }
    }

    public class DrawGridAreaEventArgs : EventArgs
    {
        public DrawGridAreaEventArgs(OwnerDrawnArea area, GridEXRow row, Graphics graphics, Font font, Rectangle bounds)
        {
            GridArea = area; Row = row; Graphics = graphics; Font = font; Bounds = bounds;
        }
        public OwnerDrawnArea GridArea { get; private set; }
        public GridEXRow Row { get; private set; }
        public Graphics Graphics { get; private set; }
        public Font Font { get; private set; }
        public Rectangle Bounds { get; private set; }
        public bool Handled { get; set; }
    }
}
