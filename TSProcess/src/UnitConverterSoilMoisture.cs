/*
 * Converts a soil moisture rate between in/hr and mm/hr when constructed, using an exact-match
 * string switch and one multiplier per direction. Unknown units give NaN plus "Did not find a
 * conversion.". An exception gives NaN with its text appended to a failure message.
 */
using System;

namespace TSProcess
{
    public class UnitConverterSoilMoisture : UnitConverterBase
    {
        public UnitConverterSoilMoisture(string units, string tounits, double inval)
        {
            _message = string.Empty;
            _cval = Double.NaN;
            _val = inval;
            _units = units;
            _tounits = tounits;
            convert();
        }

        public override void convert()
        {
            try
            {
                switch (_units)
                {
                    case "in/hr":
                        if (_tounits == "in/hr")
                        {
                            _cval = _val;
                        }
                        else if (_tounits == "mm/hr")
                        {
                            // 1 in/hr times 25.4 gives 25.4 mm/hr.
                            _cval = _val * 25.4;
                        }
                        else
                        {
                            _cval = Double.NaN;
                            _message = "Did not find a conversion.";
                            return;
                        }
                        break;
                    case "mm/hr":
                        if (_tounits == "in/hr")
                        {
                            // 25.4 mm/hr times 0.0393 gives 0.99822 in/hr, so converting back and
                            // forth drifts slightly from the starting value.
                            _cval = _val * 0.0393;
                        }
                        else if (_tounits == "mm/hr")
                        {
                            _cval = _val;
                        }
                        else
                        {
                            _cval = Double.NaN;
                            _message = "Did not find a conversion.";
                            return;
                        }
                        break;
                    default:
                        _cval = Double.NaN;
                        _message = "Did not find a conversion.";
                        return;
                }
                // Skipped by the early returns, so this message is present only when a value was
                // produced.
                _message = "Soil Moisture conversion ok.";
            }
            catch (Exception ex)
            {
                _message = "Soil Moisture conversion failed: " + ex.Message;
                _cval = Double.NaN;
            }
        }
    }
}
