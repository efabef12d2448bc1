/*
 * Converts a load rate among lbs/day, kg/day, tons/day and kg/sec as soon as it is constructed.
 * The result comes back through ConvertedValue and any problem through ConvertErrMessage. It does
 * not derive from UnitConverterBase, and its fields and convert are private, so a conversion
 * cannot be rerun after construction. The factors treat a ton as 1000 kg: lbs to tons uses
 * 0.00045359237, the lbs-to-kg factor divided by 1000.
 */
using System;

namespace TSProcess
{
    public class UnitConverterLoad
    {
        private double _cval;  // converted value
        private double _val;   // input value
        private string _units; // input units
        private string _tounits; // output units
        /// <summary>
        /// No success text is ever written here. A missing target pair or an exception fills it. An
        /// unlisted source unit matches no case at all, so _cval keeps the constructor's NaN and
        /// this stays empty.
        /// </summary>
        private string _message = string.Empty;

        public UnitConverterLoad(string units, string tounits, double inval)
        {
            _message = string.Empty;
            _cval = Double.NaN;
            _val = inval;
            _units = units;
            _tounits = tounits;
            convert();
        }

        /// <summary>
        /// A missing target pair does not return early here. It sets NaN and the message, then
        /// breaks out of the switch.
        /// </summary>
        private void convert()
        {
            try
            {
                switch (_units)
                {
                    case "lbs/day":
                        if (_tounits == "lbs/day")
                        {
                            _cval = _val;
                        }
                        else if (_tounits == "kg/day")
                        {
                            _cval = _val * 0.45359237;
                        }
                        else if (_tounits == "tons/day")
                        {
                            _cval = _val * 0.00045359237;
                        }
                        else if (_tounits == "kg/sec")
                        {
                            // Pounds go to kilograms first, then per day to per second: 86400
                            // lbs/day is 39190.38 kg/day, which is about 0.45359 kg/sec.
                            _cval = (_val * 0.45359237) / 86400;
                        }
                        else
                        {
                            _cval = Double.NaN;
                            _message = "Did not find a conversion.";
                        }
                        break;
                    case"kg/day":
                        if (_tounits == "lbs/day")
                        {
                            _cval = _val * 2.2046226218;
                        }
                        else if (_tounits == "kg/day")
                        {
                            _cval = _val;
                        }
                        else if (_tounits == "tons/day")
                        {
                            _cval = _val * 0.001;
                        }
                        else if (_tounits == "kg/sec")
                        {
                            _cval = _val / 86400;
                        }
                        else
                        {
                            _cval = Double.NaN;
                            _message = "Did not find a conversion.";
                        }
                        break;
                    case "tons/day":
                        if (_tounits == "lbs/day")
                        {
                            // 2204.6226218 lbs per ton matches the 1000 kg per ton used by the
                            // kg/day branch.
                            _cval = _val * 2204.6226218;
                        }
                        else if (_tounits == "kg/day")
                        {
                            _cval = _val * 1000;
                        }
                        else if (_tounits == "tons/day")
                        {
                            _cval = _val;
                        }
                        else if (_tounits == "kg/sec")
                        {
                            _cval = (_val * 1000) / 86400;
                        }
                        else
                        {
                            _cval = Double.NaN;
                            _message = "Did not find a conversion.";
                        }
                        break;
                    case "kg/sec":
                        if (_tounits == "lbs/day")
                        {
                            // One kg/sec is 86400 kg/day, about 190479 lbs/day.
                            _cval = (_val * 2.2046226218) * 86400;
                        }
                        else if (_tounits == "kg/day")
                        {
                            _cval = _val * 86400;
                        }
                        else if (_tounits == "tons/day")
                        {
                            // 1 kg/sec is 0.001 tons per second, times 86400, which gives 86.4
                            // tons/day.
                            _cval = ((_val * 0.001) * 86400);
                        }
                        else if (_tounits == "kg/sec")
                        {
                            _cval = _val;
                        }
                        else
                        {
                            _cval = Double.NaN;
                            _message = "Did not find a conversion.";
                        }
                        break;

                }
            }
            catch (Exception ex)
            {
                // Only the exception text is kept, with no prefix.
                _message = ex.Message;
                _cval = Double.NaN;
            }
        }

        public double ConvertedValue
        {
            get { return this._cval; }
            set { this._cval = value; }
        }

        public string ConvertErrMessage
        {
            get { return this._message; }
        }
    
    }
}
