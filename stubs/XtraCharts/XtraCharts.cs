// Stand-in for DevExpress XtraCharts and XtraPrinting, which no package registry serves. It holds
// only the members the program's graph report calls and hands the drawing and printing on to
// ZedGraph: the chart draws its first series from the series' DataSource table, the argument
// column on a date axis and the first value column as a line or as bars, with the Y axis
// formatted by the axis' NumericOptions.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using ZedGraph;

namespace DevExpress.XtraCharts
{
    public enum ScaleType
    {
        DateTime
    }

    public enum NumericFormat
    {
        FixedPoint,
        Percent,
        Currency
    }

    /// <summary>
    /// Base of the chart's parts; designer code brackets their set-up in BeginInit and EndInit.
    /// </summary>
    public class ChartElement : ISupportInitialize
    {
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class Legend
    {
        public bool Visible { get; set; }
    }

    public class GridLines
    {
        public bool Visible { get; set; }
    }

    public class ScrollingRange
    {
        public bool SideMarginsEnabled { get; set; }
    }

    public class AxisRange : ScrollingRange
    {
        private readonly ScrollingRange _scrollingRange = new ScrollingRange();

        public ScrollingRange ScrollingRange
        {
            get { return _scrollingRange; }
        }
    }

    public class NumericOptions
    {
        public NumericFormat Format { get; set; }
        public int Precision { get; set; }
    }

    public class Axis
    {
        private readonly GridLines _gridLines = new GridLines();
        private readonly AxisRange _range = new AxisRange();
        private readonly NumericOptions _numericOptions = new NumericOptions();

        public GridLines GridLines
        {
            get { return _gridLines; }
        }

        public AxisRange Range
        {
            get { return _range; }
        }

        public NumericOptions NumericOptions
        {
            get { return _numericOptions; }
        }

        public string VisibleInPanesSerializable { get; set; }
    }

    public class AxisY : Axis
    {
    }

    public class Diagram : ChartElement
    {
    }

    public class XYDiagram : Diagram
    {
        private readonly Axis _axisX = new Axis();
        private readonly AxisY _axisY = new AxisY();

        public Axis AxisX
        {
            get { return _axisX; }
        }

        public AxisY AxisY
        {
            get { return _axisY; }
        }
    }

    public class SeriesLabelBase : ChartElement
    {
        public bool Visible { get; set; }
    }

    public class PointSeriesLabel : SeriesLabelBase
    {
        public bool LineVisible { get; set; }
        public string OverlappingOptionsTypeName { get; set; }
    }

    public class SeriesViewBase : ChartElement
    {
    }

    public class MarkerOptions
    {
        public bool Visible { get; set; }
    }

    public class LineSeriesView : SeriesViewBase
    {
        private readonly MarkerOptions _lineMarkerOptions = new MarkerOptions();

        public MarkerOptions LineMarkerOptions
        {
            get { return _lineMarkerOptions; }
        }
    }

    public class SideBySideBarSeriesView : SeriesViewBase
    {
    }

    /// <summary>
    /// The names of the columns a series takes its values from; a change redraws the chart.
    /// </summary>
    public class ValueDataMemberCollection : List<string>
    {
        internal Action Changed = delegate { };

        public new void Clear()
        {
            base.Clear();
            Changed();
        }

        public new void AddRange(IEnumerable<string> members)
        {
            base.AddRange(members);
            Changed();
        }
    }

    public class Series : ChartElement
    {
        private object _dataSource;
        private string _argumentDataMember;
        private SeriesViewBase _view;
        private readonly ValueDataMemberCollection _valueDataMembers = new ValueDataMemberCollection();
        internal Action Changed = delegate { };

        public Series()
        {
            _valueDataMembers.Changed = delegate { Changed(); };
            Label = new PointSeriesLabel();
            _view = new LineSeriesView();
        }

        public string Name { get; set; }
        public bool ShowInLegend { get; set; }
        public ScaleType ArgumentScaleType { get; set; }
        public SeriesLabelBase Label { get; set; }

        public object DataSource
        {
            get { return _dataSource; }
            set { _dataSource = value; Changed(); }
        }

        public string ArgumentDataMember
        {
            get { return _argumentDataMember; }
            set { _argumentDataMember = value; Changed(); }
        }

        public ValueDataMemberCollection ValueDataMembers
        {
            get { return _valueDataMembers; }
        }

        public SeriesViewBase View
        {
            get { return _view; }
            set { _view = value; Changed(); }
        }

        /// <summary>
        /// One point a row of the DataSource table that holds both the argument and the first
        /// value column; a null value is a gap.
        /// </summary>
        internal PointPairList GetPoints()
        {
            PointPairList points = new PointPairList();
            // Only a DataTable source yields points in this stub, and the argument column must
            // hold DateTime values; DevExpress also binds other sources, such as lists, and other
            // argument types.
            DataTable table = _dataSource as DataTable;
            if (table == null || _valueDataMembers.Count == 0 || !table.Columns.Contains(_argumentDataMember) || !table.Columns.Contains(_valueDataMembers[0]))
            {
                return points;
            }
            foreach (DataRow row in table.Rows)
            {
                object argument = row[_argumentDataMember];
                object value = row[_valueDataMembers[0]];
                if (argument == DBNull.Value)
                {
                    continue;
                }
                points.Add(new XDate((DateTime)argument), value == DBNull.Value ? PointPairBase.Missing : Convert.ToDouble(value));
            }
            return points;
        }
    }

    public class ChartOptionsPrint
    {
        public Printing.PrintSizeMode SizeMode { get; set; }
    }

    /// <summary>
    /// The chart: a ZedGraph control that draws the first series as it stands after each change.
    /// </summary>
    public class ChartControl : ZedGraphControl, ISupportInitialize
    {
        private readonly List<Series> _series = new List<Series>();
        private readonly Series _seriesTemplate = new Series();
        private readonly Legend _legend = new Legend();
        private readonly ChartOptionsPrint _optionsPrint = new ChartOptionsPrint();

        public ChartControl()
        {
            IsShowContextMenu = false;
            GraphPane.Title.IsVisible = false;
            GraphPane.XAxis.Title.IsVisible = false;
            GraphPane.YAxis.Title.IsVisible = false;
        }

        /// <summary>
        /// Series added straight to this list are not wired to redraw the chart, unlike in
        /// DevExpress, where changes to the series collection update the chart; only
        /// SeriesSerializable wires them.
        /// </summary>
        public List<Series> Series
        {
            get { return _series; }
        }

        public Series[] SeriesSerializable
        {
            set
            {
                _series.Clear();
                _series.AddRange(value);
                foreach (Series series in value)
                {
                    series.Changed = RefreshData;
                }
                RefreshData();
            }
        }

        public Series SeriesTemplate
        {
            get { return _seriesTemplate; }
        }

        public Diagram Diagram { get; set; }

        public Legend Legend
        {
            get { return _legend; }
        }

        public ChartOptionsPrint OptionsPrint
        {
            get { return _optionsPrint; }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            RefreshData();
        }

        /// <summary>
        /// Draws the chart anew from its series, diagram and legend.
        /// </summary>
        public void RefreshData()
        {
            GraphPane pane = GraphPane;
            pane.CurveList.Clear();
            pane.Legend.IsVisible = _legend.Visible;
            // The X axis is always a date axis here, whatever each series' ArgumentScaleType says;
            // DevExpress lays out arguments according to that setting.
            pane.XAxis.Type = AxisType.Date;
            XYDiagram diagram = Diagram as XYDiagram;
            if (diagram != null)
            {
                pane.XAxis.MajorGrid.IsVisible = diagram.AxisX.GridLines.Visible;
                NumericOptions options = diagram.AxisY.NumericOptions;
                string format = options.Format == NumericFormat.Percent ? "P" : options.Format == NumericFormat.Currency ? "C" : "N";
                pane.YAxis.Scale.Format = format + options.Precision;
            }
            // Only the first series is drawn, in a fixed colour, whereas DevExpress draws every
            // series in the collection with palette colours.
            if (_series.Count > 0)
            {
                Series series = _series[0];
                PointPairList points = series.GetPoints();
                if (series.View is SideBySideBarSeriesView)
                {
                    pane.BarSettings.ClusterScaleWidth = 1;
                    pane.AddBar(series.Name, points, Color.SteelBlue).Bar.Fill = new Fill(Color.SteelBlue);
                }
                else
                {
                    LineSeriesView view = series.View as LineSeriesView;
                    bool markers = view != null && view.LineMarkerOptions.Visible;
                    pane.AddCurve(series.Name, points, Color.SteelBlue, markers ? SymbolType.Circle : SymbolType.None).Line.Width = 2;
                }
            }
            AxisChange();
            Invalidate();
        }
    }
}

namespace DevExpress.XtraCharts.Printing
{
    public enum PrintSizeMode
    {
        None,
        Zoom
    }
}

namespace DevExpress.XtraPrinting
{
    using System;
    using System.Drawing;
    using System.Drawing.Printing;
    using DevExpress.XtraCharts;
    using DevExpress.XtraCharts.Printing;

    public static class PrintHelper
    {
        /// <summary>
        /// Prints the chart through ZedGraph's print dialog; Zoom fills the page keeping the
        /// chart's proportions. The page gets an image of the chart at 300 dpi: printer graphics
        /// under Mono place text in points whatever the page unit, which cuts ZedGraph's labels.
        /// </summary>
        public static void ShowPrintDialog(ChartControl chart)
        {
            chart.PrintDocument = new PrintDocument();
            chart.PrintDocument.PrintPage += delegate(object sender, PrintPageEventArgs e)
            {
                SizeF size = chart.MasterPane.Rect.Size;
                if (chart.OptionsPrint.SizeMode == PrintSizeMode.Zoom)
                {
                    float ratio = Math.Min(e.MarginBounds.Width / size.Width, e.MarginBounds.Height / size.Height);
                    size = new SizeF(size.Width * ratio, size.Height * ratio);
                }
                using (Bitmap image = chart.MasterPane.GetImage((int)size.Width * 3, (int)size.Height * 3, 300, true))
                {
                    e.Graphics.DrawImage(image, e.MarginBounds.Left, e.MarginBounds.Top, size.Width, size.Height);
                }
            };
            chart.DoPrint();
        }
    }
}
