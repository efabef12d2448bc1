/*
 * Converts a concentration between mg/l and ug/l when constructed, exposing the result through
 * ConvertedValue and a status text through ConvertErrMessage. Unit names must match exactly,
 * including case. An unknown source or target gives NaN and a no-conversion message.
 */
using System;

namespace TSProcess
{
    public class UnitConverterConcentration : UnitConverterBase
    {
        public UnitConverterConcentration(string units, string tounits, double inval)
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
                    // mg/l to ug/l multiplies by 1000, so 2.5 mg/l becomes 2500 ug/l.
                    case "mg/l":
                        if (_tounits == "mg/l")
                        {
                            _cval = _val;
                        }
                        else if (_tounits == "ug/l")
                        {
                            _cval = _val * 1000;
                        }
                        else
                        {
                            _cval = Double.NaN;
                            _message = "Did not find a conversion.";
                            return;
                        }
                        break;
                    // ug/l to mg/l multiplies by 0.001, so 2500 ug/l returns to 2.5 mg/l.
                    case "ug/l":
                        if (_tounits == "mg/l")
                        {
                            _cval = _val * 0.001;
                        }
                        else if (_tounits == "ug/l")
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
                // Set only after a successful branch; failed lookups return earlier and keep their
                // own message.
                _message = "Concentration conversion ok.";
            }
            catch (Exception ex)
            {
                _message = "Concentration conversion failed: " + ex.Message;
                _cval = Double.NaN;
            }
        }
    }
}
