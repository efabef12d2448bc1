/*
 * Converts a dew point by delegating to UnitConverterTemperature. It copies that converter's value
 * and its message with "Temperature" replaced by "Dew Point", so unit names and numeric results
 * are the same as for temperature.
 */
namespace TSProcess
{
    public class UnitConverterDewPoint : UnitConverterBase
    {
        public UnitConverterDewPoint(string units, string tounits, double inval)
        {
            _val = inval;
            _units = units;
            _tounits = tounits;
            convert();
        }

        /// <summary>
        /// Dew Point conversion is the same as temperature conversion
        /// </summary>
        public override void convert()
        {
            UnitConverterTemperature unitcnvt = new UnitConverterTemperature(_units, _tounits, _val);
            this._cval = unitcnvt.ConvertedValue;
            this._message = unitcnvt._message.Replace("Temperature", "Dew Point");
        }
    }
}
