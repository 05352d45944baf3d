// Stand-in for what the Silverlight build generates from App.xaml and MainPage.xaml.
using System;
using System.Windows;
using Telerik.Windows.Controls.Charting;

namespace ZoomingAndScrollingDateTime
{
    public partial class App
    {
        /// <summary>
        /// Unlike Silverlight's generated code, there is no guard against loading the XAML twice.
        /// </summary>
        public void InitializeComponent()
        {
            Application.LoadComponent(this, new Uri("/ZoomingAndScrollingDateTime;component/App.xaml", UriKind.Relative));
        }
    }

    public partial class MainPage
    {
        internal RadChart radChart;

        public void InitializeComponent()
        {
            Application.LoadComponent(this, new Uri("/ZoomingAndScrollingDateTime;component/MainPage.xaml", UriKind.Relative));
            this.radChart = (RadChart)this.FindName("radChart");
        }
    }
}
