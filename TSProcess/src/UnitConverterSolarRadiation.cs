/*
 * Converts solar radiation among langley/min, langley/hr and watt/sqm as soon as it is
 * constructed. It picks a branch by source unit, then by target unit. Conversions between the two
 * langley units multiply or divide by 60, while watt/sqm uses a fixed factor in each direction.
 * Unit names must match exactly; anything else gives NaN and the no-conversion message.
 */
using System;

namespace TSProcess
{
    public class UnitConverterSolarRadiation : UnitConverterBase
    {
        public UnitConverterSolarRadiation(string units, string tounits, double inval)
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
                // An unlisted source unit goes to default and leaves _cval as NaN.
                switch (_units)
                {
                    case "langley/min":
                        if (_tounits == "langley/min")
                        {
                            _cval = _val;
                        }
                        else if (_tounits == "langley/hr")
                        {
                            // Per minute to per hour: 2 langley/min gives 120 langley/hr.
                            _cval = _val * 60;
                        }
                        else if (_tounits == "watt/sqm")
                        {
                            // 1 langley/min gives 697.3 watt/sqm.
                            _cval = _val * 697.3;
                        }
                        else
                        {
                            _cval = Double.NaN;
                            _message = "Did not find a conversion.";
                            return;
                        }
                        break;
                    case "watt/sqm":
                        if (_tounits == "langley/min")
                        {
                            // Goes through langley/hr first: 100 watt/sqm times 0.0858 is 8.58
                            // langley/hr, and divided by 60 that is 0.143 langley/min.
                            _cval = (_val * 0.0858) / 60;
                        }
                        else if (_tounits == "langley/hr")
                        {
                            _cval = _val * 0.0858;
                        }
                        else if (_tounits == "watt/sqm")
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
                    case "langley/hr":
                        if (_tounits == "langley/min")
                        {
                            _cval = _val / 60;
                        }
                        else if (_tounits == "langley/hr")
                        {
                            _cval = _val;
                        }
                        else if (_tounits == "watt/sqm")
                        {
                            // 1 langley/hr gives 11.622 watt/sqm, which is 697.3 divided by 60,
                            // rounded to three decimals.
                            _cval = _val * 11.622;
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
                _message = "Solar Radiation conversion ok.";
            }
            catch (Exception ex)
            {
                _message = "Solar Radiation conversion failed: " + ex.Message;
                _cval = Double.NaN;
            }
        }
    }
}
