using System;

namespace Beldazo.Datalogger
{
    /// <summary>
    /// One point of a graph: x value with its time and two y values
    /// </summary>
    public class DataValue
    {
        public double X { get; set; }
        public DateTime XDateTime { get; set; }
        public double Y1 { get; set; }
        public double Y2 { get; set; }
    }
}
