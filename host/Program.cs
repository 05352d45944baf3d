// Does the browser plug-in's part: creates the application, runs it and prints what its page shows.
using System;
using System.Linq;
using System.Windows.Controls;
using Telerik.Windows.Controls.Charting;
using ZoomingAndScrollingDateTime;

App app = new App();
app.Run();
Grid grid = (Grid)((UserControl)app.RootVisual).Content;
foreach (RadChart chart in grid.Children.OfType<RadChart>())
{
    foreach (SeriesMapping mapping in chart.SeriesMappings)
    {
        chart.Lines(mapping).ForEach(Console.WriteLine);
    }
}
