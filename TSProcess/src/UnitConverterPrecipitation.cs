/*
 * Converts a precipitation depth between the "in OR in/interval" and "mm OR mm/interval" unit
 * names at construction time. Each name covers both totals and per-interval values, so the same
 * factors serve both. Any other name gives NaN with a no-conversion message.
 */
using System;

namespace TSProcess
{
    public class UnitConverterPrecipitation : UnitConverterBase
    {
        public UnitConverterPrecipitation(string units, string tounits, double inval)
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
                    case "in OR in/interval":
                        if (_tounits == "in OR in/interval")
                        {
                            _cval = _val;
                        }
                        else if (_tounits == "mm OR mm/interval")
                        {
                            // 2 in times 25.4 gives 50.8 mm.
                            _cval = _val * 25.4;
                        }
                        else
                        {
                            _cval = Double.NaN;
                            _message = "Did not find a conversion.";
                            return;
                        }
                        break;
                    case "mm OR mm/interval":
                        if (_tounits == "in OR in/interval")
                        {
                            // 10 mm times 0.0393 gives 0.393 in. Converting one way and back
                            // multiplies by 25.4 × 0.0393 = 0.99822, not exactly 1.
                            _cval = _val * 0.0393;
                        }
                        else if (_tounits == "mm OR mm/interval")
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
                // Reached only through a successful branch; every miss returns first.
                _message = "Precipitation conversion ok.";
            }
            catch (Exception ex)
            {
                _message = "Precipitation conversion failed: " + ex.Message;
                _cval = Double.NaN;
            }
        }
    }
}
