/*
 * Builds every printed page on demand as a new Grid. The constructor copies the bound columns, the
 * items and the headings once, so later changes to the grid do not reach the printout. The
 * PageSize setter turns the page height into a number of rows per page, and PageCount and GetPage
 * both divide the items by that number.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace MileNo.Helpers
{
    /// <summary>
    /// Prints the rows of a data grid as a table, one page after another, with the given headings
    /// repeated at the top of every page. The grid need not be shown; each row is a list of
    /// values in heading order, and cell c takes value c.
    /// </summary>
    public class DocPaginator : DocumentPaginator
    {
        private readonly List<DataGridBoundColumn> _columns;
        private readonly List<string> _headers;
        private readonly List<object> _items;
        private readonly double _margin;
        private Size _pageSize;
        private int _rowsPerPage;

        public DocPaginator(DataGrid dataGrid, Size pageSize, IEnumerable<string> headers, double margin = 0)
        {
            _columns = dataGrid.Columns.OfType<DataGridBoundColumn>().ToList();
            _headers = headers.ToList();
            _items = dataGrid.Items.Cast<object>().ToList();
            _margin = margin;
            // This is set last because the setter reads _margin; if it were set earlier, the row
            // count would ignore the margin.
            PageSize = pageSize;
        }

        public override bool IsPageCountValid
        {
            get { return true; }
        }

        /// <summary>
        /// At least one page, so an empty report still prints its headings.
        /// </summary>
        public override int PageCount
        {
            // Ceiling division: 120 rows at 59 per page give (120 + 58) / 59 = 3 pages.
            get { return _items.Count == 0 ? 1 : (_items.Count + _rowsPerPage - 1) / _rowsPerPage; }
        }

        public override Size PageSize
        {
            get { return _pageSize; }
            set
            {
                _pageSize = value;
                // The height of a one-line sample, measured without limits, is used as the height
                // of every row.
                var sample = new TextBlock { Text = "Xg" };
                sample.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
                // One row is kept for the headings.
                var rows = (int)((_pageSize.Height - 2 * _margin) / sample.DesiredSize.Height) - 1;
                // Example: a 1056-high page with margin 48 and a 16-high line gives (1056 - 96) /
                // 16 - 1 = 59 rows, and a page too short for even that still takes one row.
                _rowsPerPage = rows < 1 ? 1 : rows;
            }
        }

        public override IDocumentPaginatorSource Source
        {
            get { return null; }
        }

        public override DocumentPage GetPage(int pageNumber)
        {
            // Columns come from the bound columns or the headings, whichever list is longer, and
            // they share the width equally.
            var columnCount = System.Math.Max(_columns.Count, _headers.Count);
            var table = new Grid { Margin = new Thickness(_margin) };
            for (var c = 0; c < columnCount; c++)
            {
                table.ColumnDefinitions.Add(new ColumnDefinition());
            }

            table.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            for (var c = 0; c < _headers.Count; c++)
            {
                AddCell(table, new TextBlock { Text = _headers[c], FontWeight = FontWeights.Bold }, 0, c);
            }

            // A page number past the last page selects no items, so that page shows only the
            // headings.
            var pageItems = _items.Skip(pageNumber * _rowsPerPage).Take(_rowsPerPage).ToList();
            for (var r = 0; r < pageItems.Count; r++)
            {
                table.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                // Each item must be an IList<object>, and any other item type throws here; a null
                // value prints as an empty cell.
                var values = (IList<object>)pageItems[r];
                for (var c = 0; c < values.Count; c++)
                {
                    AddCell(table, new TextBlock { Text = System.Convert.ToString(values[c]) }, r + 1, c);
                }
            }

            var page = new Rect(new Point(0, 0), _pageSize);
            // The table is never placed in a window, so measure, arrange and layout are run here
            // before the page takes it as its visual.
            table.Measure(_pageSize);
            table.Arrange(page);
            table.UpdateLayout();
            return new DocumentPage(table, _pageSize, page, page);
        }

        private static void AddCell(Grid table, TextBlock cell, int row, int column)
        {
            // Text too long for its column is cut with an ellipsis, so it does not spill into the
            // next cell.
            cell.TextTrimming = TextTrimming.CharacterEllipsis;
            cell.Margin = new Thickness(2, 0, 2, 0);
            Grid.SetRow(cell, row);
            Grid.SetColumn(cell, column);
            table.Children.Add(cell);
        }
    }
}
