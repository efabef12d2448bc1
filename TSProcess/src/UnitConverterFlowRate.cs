/*
 * Converts a flow rate among cfs, cms and acre-ft/day when constructed. Each pair uses one fixed
 * multiplier, and same-unit pairs are copied. Units are matched exactly as strings; any unknown
 * source or target gives NaN with a no-conversion message. Only a successful branch reaches the
 * "FlowRate conversion ok." message.
 */
using System;

namespace TSProcess
{
    public class UnitConverterFlowRate : UnitConverterBase
    {
        public UnitConverterFlowRate(string units, string tounits, double inval)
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
                    case "cfs":
                        if (_tounits == "cfs")
                        {
                            _cval = _val;
                        }
                        else if (_tounits == "cms")
                        {
                            // 10 cfs times 0.028316847 gives about 0.28317 cms.
                            _cval = _val * 0.028316847;
                        }
                        else if (_tounits == "acre-ft/day")
                        {
                            // One cfs over a day is about 1.9835 acre-ft, so 10 cfs gives about
                            // 19.835 acre-ft/day.
                            _cval = _val * 1.983471099;
                        }
                        else
                        {
                            _cval = Double.NaN;
                            _message = "Did not find a conversion.";
                            return;
                        }
                        break;
                    case "cms":
                        if (_tounits == "cms")
                        {
                            _cval =_val;
                        }
                        else if (_tounits == "cfs")
                        {
                            // The cms factors are the inverses of the cfs ones: 1 cms gives about
                            // 35.315 cfs, or 70.046 acre-ft/day below.
                            _cval = _val * 35.314666213;
                        }
                        else if (_tounits == "acre-ft/day")
                        {
                            _cval = _val * 70.045619805;
                        }
                        else
                        {
                            _cval = Double.NaN;
                            _message = "Did not find a conversion.";
                            return;
                        }
                        break;
                    case "acre-ft/day":
                        if (_tounits == "acre-ft/day")
                        {
                            _cval = _val;
                        }
                        else if (_tounits == "cms")
                        {
                            // One acre-ft/day gives about 0.014276 cms, or 0.50417 cfs in the next
                            // branch, the inverse of 1.983471099.
                            _cval = _val * 0.014276410185;
                        }
                        else if (_tounits == "cfs")
                        {
                            _cval = _val * .5041666604;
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
                _message = "FlowRate conversion ok.";
            }
            catch (Exception ex)
            {
                _message = "FlowRate conversion failed: " + ex.Message;
                _cval = Double.NaN;
            }
        }
    }
}
