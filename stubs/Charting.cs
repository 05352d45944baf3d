// Stand-in for the chart control library: only the types and members the application and its
// XAML use. The chart computes its points for real and shows them as lines of text.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace Telerik.Windows.Controls.Charting
{
    public enum DataPointMember
    {
        XValue,
        YValue
    }

    public class ItemMapping
    {
        public ItemMapping(string fieldName, DataPointMember dataPointMember)
        {
            this.FieldName = fieldName;
            this.DataPointMember = dataPointMember;
        }

        public string FieldName { get; set; }

        public DataPointMember DataPointMember { get; set; }
    }

    public class SeriesDefinition
    {
    }

    public class LineSeriesDefinition : SeriesDefinition
    {
    }

    public class SeriesMapping
    {
        public SeriesDefinition SeriesDefinition { get; set; }

        public List<ItemMapping> ItemMappings { get; } = new List<ItemMapping>();

        // Reads the item's field that is mapped to the member, by name.
        internal object Read(object item, DataPointMember member)
        {
            string field = this.ItemMappings.First(m => m.DataPointMember == member).FieldName;
            return item.GetType().GetProperty(field).GetValue(item);
        }
    }

    public class AxisX
    {
        public bool IsDateTime { get; set; }

        public string DefaultLabelFormat { get; set; }
    }

    // A new one shows the whole range.
    public class ZoomScrollSettings
    {
        public double RangeStart { get; set; }

        public double RangeEnd { get; set; } = 1;

        public string ScrollMode { get; set; }
    }

    public class ChartArea
    {
        public bool EnableAnimations { get; set; } = true;

        public AxisX AxisX { get; } = new AxisX();

        public string LegendName { get; set; }

        public ZoomScrollSettings ZoomScrollSettingsX { get; set; } = new ZoomScrollSettings();
    }

    public class ChartDefaultView
    {
        public ChartArea ChartArea { get; set; } = new ChartArea();
    }

    public class ChartLegend : FrameworkElement
    {
    }

    public class RadChart : FrameworkElement
    {
        public IEnumerable ItemsSource { get; set; }

        public List<SeriesMapping> SeriesMappings { get; } = new List<SeriesMapping>();

        public ChartDefaultView DefaultView { get; set; } = new ChartDefaultView();

        // The stand-in's drawing: one "label value" line a point of the series inside the zoom
        // range, in X order.
        public List<string> Lines(SeriesMapping mapping)
        {
            ChartArea area = this.DefaultView.ChartArea;
            List<(double X, string Line)> points = new List<(double X, string Line)>();
            foreach (object item in this.ItemsSource)
            {
                object x = mapping.Read(item, DataPointMember.XValue);
                // A date is placed by its OLE automation date; a null Y leaves the value empty.
                double position = area.AxisX.IsDateTime ? ((DateTime)x).ToOADate() : Convert.ToDouble(x);
                string label = ((IFormattable)x).ToString(area.AxisX.DefaultLabelFormat, null);
                points.Add((position, label + " " + mapping.Read(item, DataPointMember.YValue)));
            }
            // The zoom range takes the lowest to the highest X as 0 to 1.
            ZoomScrollSettings zoom = area.ZoomScrollSettingsX;
            double low = points.Min(p => p.X), width = points.Max(p => p.X) - low;
            return points.Where(p => zoom.RangeStart * width <= p.X - low && p.X - low <= zoom.RangeEnd * width)
                .OrderBy(p => p.X).Select(p => p.Line).ToList();
        }
    }
}
