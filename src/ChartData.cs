/*
 * Holds one chart point: a date and an optional numeric value, both set by the constructor and
 * replaceable later through their properties.
 */
using System;
namespace ZoomingAndScrollingDateTime
{
    public class ChartData
    {
        public ChartData(DateTime date, double? value)
        {
            this.Date = date;
            this.Value = value;
        }

        private double? val;
        public double? Value
        {
            get { return val; }
            set { val = value; }
        }

        private DateTime date;
        public DateTime Date
        {
            get { return date; }
            set { date = value; }
        }
    }
}
