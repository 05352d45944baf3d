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

    public class ChartArea
    {
        public bool EnableAnimations { get; set; } = true;

        public AxisX AxisX { get; } = new AxisX();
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

        // The stand-in's drawing: one "label value" line a point of the series, in X order.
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
            return points.OrderBy(p => p.X).Select(p => p.Line).ToList();
        }
    }
}
