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
    public void StartShowsTheChartOfThirtyFiveDays()
    {
        App app = new App();
        app.Run();

        MainPage page = Assert.IsType<MainPage>(app.RootVisual);
        RadChart chart = ((Grid)page.Content).Children.OfType<RadChart>().Single();
        List<string> lines = chart.Lines(chart.SeriesMappings.Single());
        Assert.Equal(35, lines.Count);
        Assert.Equal(DateTime.Now.ToString("dd-MMM") + " 0", lines[0]);
        Assert.Equal(DateTime.Now.AddDays(34).ToString("dd-MMM") + " 34", lines[34]);
    }

    [Fact]
    public void ExceptionFromStartupReachesThePageAsOneScript()
    {
        TextWriter console = Console.Error;
        StringWriter page = new StringWriter();
        Console.SetError(page);
        App app = new App();
        app.Startup += (sender, e) => throw new InvalidOperationException("a \"b\" c\\d\r\ne");
        app.Run();
        Console.SetError(console);

        string script = page.ToString().TrimEnd();
        Assert.StartsWith("throw new Error(\"Unhandled Error in Silverlight Application a 'b' c\\\\d\\ne   at ", script);
        Assert.EndsWith("\");", script);
        Assert.DoesNotContain("\n", script);
    }
}
