/*
 * Runs the whole application and checks the outcome: the chart's zoomed points, scroll mode and
 * legend, a later range change, and the script that a Startup exception becomes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Controls;
using Telerik.Windows.Controls.Charting;
using Xunit;
using ZoomingAndScrollingDateTime;

public class AppTests
{
    [Fact]
    public void StartShowsTheZoomedPartOfThirtyFiveDaysWithItsLegend()
    {
        App app = new App();
        app.Run();

        MainPage page = Assert.IsType<MainPage>(app.RootVisual);
        Grid grid = (Grid)page.Content;
        RadChart chart = grid.Children.OfType<RadChart>().Single();
        List<string> lines = chart.Lines(chart.SeriesMappings.Single());
        Assert.Equal(13, lines.Count);
        // Each line is the X label in dd-MMM form, a space, then the Y value.
        Assert.Equal(DateTime.Now.AddDays(11).ToString("dd-MMM") + " 11", lines[0]);
        Assert.Equal(DateTime.Now.AddDays(23).ToString("dd-MMM") + " 23", lines[12]);
        ChartArea area = chart.DefaultView.ChartArea;
        Assert.Equal("ScrollAndZoom", area.ZoomScrollSettingsX.ScrollMode);
        Assert.Equal(area.LegendName, grid.Children.OfType<ChartLegend>().Single().Name);

        // Changing the page's RangeStart after startup must move the chart's zoom start, so the
        // first point shown then has value 17.
        page.RangeStart = 0.5;
        Assert.EndsWith(" 17", chart.Lines(chart.SeriesMappings.Single())[0]);
    }

    [Fact]
    public void ExceptionFromStartupReachesThePageAsOneScript()
    {
        TextWriter console = Console.Error;
        StringWriter page = new StringWriter();
        // Eval writes scripts to standard error, so a StringWriter there captures what the page
        // would run.
        Console.SetError(page);
        App app = new App();
        app.Startup += (sender, e) => throw new InvalidOperationException("a \"b\" c\\d\r\ne");
        // Run returns here only if the exception was marked handled; otherwise Invoke rethrows it.
        app.Run();
        Console.SetError(console);

        string script = page.ToString().TrimEnd();
        Assert.StartsWith("throw new Error(\"Unhandled Error in Silverlight Application a 'b' c\\\\d\\ne   at ", script);
        Assert.EndsWith("\");", script);
        Assert.DoesNotContain("\n", script);
    }
}
