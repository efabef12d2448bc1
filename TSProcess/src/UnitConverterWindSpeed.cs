/*
 * Converts a wind speed between mph and m/s when constructed, using rounded three-decimal factors.
 * ConvertErrMessage reports whether a conversion was found. Other unit names give NaN and the
 * no-conversion message.
 */
using System;

namespace TSProcess
{
    public class UnitConverterWindSpeed : UnitConverterBase
    {
        public UnitConverterWindSpeed(string units, string tounits, double inval)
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
                    case "mph":
                        if (_tounits == "mph")
                        {
                            _cval = _val;
                        }
                        else if (_tounits == "m/s")
                        {
                            // 10 mph times 0.447 gives 4.47 m/s.
                            _cval = _val * 0.447;
                        }
                        else
                        {
                            _cval = Double.NaN;
                            _message = "Did not find a conversion.";
                            return;
                        }
                        break;
                    case "m/s":
                        if (_tounits == "mph")
                        {
                            // 10 m/s times 2.237 gives 22.37 mph. Both factors are rounded and
                            // 0.447 × 2.237 is about 0.99994, so a round trip comes back slightly
                            // low.
                            _cval = _val * 2.237;
                        }
                        else if (_tounits == "m/s")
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
                // Skipped by every early return, so this message appears only when a value was
                // produced.
                _message = "Wind Speed conversion ok.";
            }
            catch (Exception ex)
            {
                _message = "Wind Speed conversion failed: " + ex.Message;
                _cval = Double.NaN;
            }
        }
    }
}
