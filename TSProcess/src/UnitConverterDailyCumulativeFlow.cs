/*
 * Turns a flow rate into the volume it delivers over one day. The source is a rate unit (cfs,
 * acre-ft/day or cms) and the target a volume unit (cuft, m^3 or acre-ft). Per-second rates are
 * multiplied by 86400 seconds, either explicitly or inside the factor. acre-ft/day is already a
 * daily volume and only changes unit. Any other unit gives NaN and a no-conversion message.
 */
using System;

namespace TSProcess
{
    public class UnitConverterDailyCumulativeFlow : UnitConverterBase
    {
        public UnitConverterDailyCumulativeFlow(string units, string tounits, double inval)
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
                        if (_tounits == "cuft")
                        {
                            _cval = (_val * 86400); // 86400 seconds / day
                        }
                        else if (_tounits == "m^3")
                        {
                            // One cfs gives 86400 cuft, times 0.028316846592 m^3 per cuft, which
                            // is about 2446.6 m^3.
                            _cval = (_val * 86400) * 0.028316846592;
                        }
                        else if (_tounits == "acre-ft")
                        {
                            // One cfs over a day is 86400 cuft times 0.000022956840808, about
                            // 1.9835 acre-ft.
                            _cval = (_val * 86400) * 0.000022956840808;
                        }
                        else
                        {
                            _cval = Double.NaN;
                            _message = "Did not find a conversion.";
                            return;
                        }
                        break;
                    case "acre-ft/day":
                        if (_tounits == "cuft")
                        {
                            // Already a per-day volume, so only the cuft-per-acre-ft factor
                            // applies: 2 acre-ft/day gives about 87120 cuft.
                            _cval = (_val * 43560.000627);
                        }
                        else if (_tounits == "m^3")
                        {
                            _cval = (_val * 1233.4818553);
                        }
                        else if (_tounits == "acre-ft")
                        {
                            _cval = (_val);
                        }
                        else
                        {
                            _cval = Double.NaN;
                            _message = "Did not find a conversion.";
                            return;
                        }
                        break;
                    case "cms":
                        if (_tounits == "cuft")
                        {
                            // One cms gives 86400 m^3, times 35.314666721 cuft per m^3, about
                            // 3051187 cuft.
                            _cval = ((_val * 86400) * 35.314666721);
                        }
                        else if (_tounits == "m^3")
                        {
                            _cval = (_val * 86400);
                        }
                        else if (_tounits == "acre-ft")
                        {
                            // The factor already includes the 86400 seconds, so 1 cms gives about
                            // 70.05 acre-ft with no separate day multiplier.
                            _cval = (_val * 70.045618935168);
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
                _message = "Daily Cumulative Flow conversion ok.";
            }
            catch (Exception ex)
            {
                _message = "Daily Cumulative Flow conversion failed: " + ex.Message;
                _cval = Double.NaN;
            }
        }
    }
}
