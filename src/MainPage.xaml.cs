/*
 * Sets the page up as the data source for a line chart that plots dates against numbers. The page
 * is its own data context and exposes a lazily built list of 35 daily points. It also exposes a
 * range start, a range end and a scroll mode, each of which raises PropertyChanged when set. The
 * constructor maps each ChartData's Date to X and Value to Y, and sets the X axis to show dates.
 */
using System;
using System.Windows;
using System.Collections.Generic;
using System.Windows.Controls;
using System.ComponentModel;
using Telerik.Windows.Controls.Charting;

namespace ZoomingAndScrollingDateTime
{
    public partial class MainPage : UserControl, INotifyPropertyChanged
    {
        public MainPage()
        {
            // This is set before InitializeComponent, so bindings created while the markup loads
            // resolve against this page's own properties.
            this.DataContext = this;
            InitializeComponent();

            // Each assignment goes through its setter, so it also raises PropertyChanged for the
            // property it sets.
            RangeStart = 0.3;
            RangeEnd = 0.7;
            ScrollMode = "ScrollAndZoom";


            SeriesMapping lineMapping = new SeriesMapping();
            lineMapping.SeriesDefinition = new LineSeriesDefinition();
            // The property names are matched as strings, so renaming Date or Value in ChartData
            // silently breaks this mapping.
            lineMapping.ItemMappings.Add(new ItemMapping("Date", DataPointMember.XValue));
            lineMapping.ItemMappings.Add(new ItemMapping("Value", DataPointMember.YValue));
            this.radChart.SeriesMappings.Add(lineMapping);
            //The plot transition animation causes problems with the default zoom range when
            //the chart has date/time axis so it is disabled.
            this.radChart.DefaultView.ChartArea.EnableAnimations = false;

            // With a date-time axis, labels show a two-digit day followed by an abbreviated month
            // name.
            this.radChart.DefaultView.ChartArea.AxisX.IsDateTime = true;
            this.radChart.DefaultView.ChartArea.AxisX.DefaultLabelFormat = "dd-MMM";
        }

        protected void OnPropertyChanged(string propertyName)
        {
            // The event is null when no handler is attached, and then nothing is raised.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        private List<ChartData> _data = null;
        public List<ChartData> Data
        {
            get
            {
                // The list is built once, on the first get, and the same instance is returned
                // afterwards.
                if (_data == null)
                {
                    List<ChartData> data = new List<ChartData>();
                    for (int i = 0; i < 35; i++)
                    {
                        // Point i is dated i days after the moment of first access and has value
                        // i, so point 5 has value 5.
                        data.Add(new ChartData(System.DateTime.Now.AddDays(i), i));
                    }

                    _data = data;
                }
                return _data;
            }
        }

        private double _rangeStart;
        public double RangeStart
        {
            get
            {
                return _rangeStart;
            }
            set
            {
                // No equality check is made, so setting the same value still raises the
                // notification.
                _rangeStart = value;
                OnPropertyChanged("RangeStart");
            }
        }

        private double _rangeEnd;
        public double RangeEnd
        {
            get
            {
                return _rangeEnd;
            }
            set
            {
                _rangeEnd = value;
                OnPropertyChanged("RangeEnd");
            }
        }

        private string _scrollMode;
        public string ScrollMode
        {
            get
            {
                return _scrollMode;
            }
            set
            {
                _scrollMode = value;
                OnPropertyChanged("ScrollMode");
            }
        }

        private double _minZoomRange;
        private double MinZoomRange
        {
            get
            {
                return _minZoomRange;
            }
            set
            {
                _minZoomRange = value;
                OnPropertyChanged("MinZoomRange");
            }
        }

        /// <summary>
        /// Raised by OnPropertyChanged with the name of whichever property was just set.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
    }
}
