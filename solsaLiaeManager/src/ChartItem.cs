/*
 * Holds one date paired with a double volume, both exposed as plain read-write properties.
 */
using System;

namespace solsaLia.eManager
{
    public class ChartItem
    {
        DateTime _date;
        double _volume;

        public DateTime date { get => _date; set => _date = value; }
        public double volume { get => _volume; set => _volume = value; }
    }
}
