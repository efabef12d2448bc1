/*
 * Converts a temperature between degC and degF when constructed. Same-unit pairs are copied and
 * the other pairs use the linear formulas. Results come back through ConvertedValue and
 * ConvertErrMessage. UnitConverterDewPoint reuses this class and rewrites its messages.
 */
using System;

namespace TSProcess
{
    public class UnitConverterTemperature : UnitConverterBase
    {
        public UnitConverterTemperature(string units, string tounits, double inval)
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
                // A source unit other than "degC" or "degF" goes to default, so _cval is NaN.
                switch (_units)
                {
                    case "degC":
                        if (_tounits == "degC")
                        {
                            _cval = _val;
                        }
                        else if (_tounits == "degF")
                        {
                            // The cast makes 9/5 a double (1.8); as integers it would be 1.
                            // Example: 100 degC gives 100 × 1.8 + 32 = 212 degF.
                            _cval = (_val * ((double)9 / 5)) + 32;
                        }
                        else
                        {
                            _cval = Double.NaN;
                            _message = "Did not find a conversion.";
                            return;
                        }
                        break;
                    case "degF":
                        if (_tounits == "degC")
                        {
                            // Subtract 32 before scaling; with integer division 5/9 would be 0.
                            // Example: 212 degF gives 180 × 5/9 = 100 degC.
                            _cval = (_val - 32) * ((double)5 / 9);
                        }
                        else if (_tounits == "degF")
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
                _message = "Temperature conversion ok.";
            }
            catch (Exception ex)
            {
                _message = "Temperature conversion failed: " + ex.Message;
                _cval = Double.NaN;
            }
        }
    }
}
