// Does the browser plug-in's part: creates the application, runs it and prints what its page shows.
using System;
using System.Linq;
using System.Windows.Controls;
using Telerik.Windows.Controls.Charting;
using ZoomingAndScrollingDateTime;

App app = new App();
app.Run();
// By now Run has handled Startup and the queued actions. The casts assume the root is a
// UserControl whose content is a Grid.
Grid grid = (Grid)((UserControl)app.RootVisual).Content;
foreach (RadChart chart in grid.Children.OfType<RadChart>())
{
    ChartArea area = chart.DefaultView.ChartArea;
    ZoomScrollSettings zoom = area.ZoomScrollSettingsX;
    Console.WriteLine("{0} from {1} to {2}", zoom.ScrollMode, zoom.RangeStart, zoom.RangeEnd);
    // A mapping's legend line prints only if the grid holds a ChartLegend whose Name equals the
    // area's LegendName.
    bool legend = grid.Children.OfType<ChartLegend>().Any(l => l.Name == area.LegendName);
    foreach (SeriesMapping mapping in chart.SeriesMappings)
    {
        if (legend)
        {
            Console.WriteLine("legend: " + mapping.SeriesDefinition.GetType().Name);
        }
        // Prints one line for each point inside the current X zoom range.
        chart.Lines(mapping).ForEach(Console.WriteLine);
    }
}
