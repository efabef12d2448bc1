/*
 * Converts a cloud cover value at construction time. The only pair supported is tenths to tenths,
 * which copies the value; any other pair yields NaN with a no-conversion message.
 */
using System;

namespace TSProcess
{
    public class UnitConverterCloudCover : UnitConverterBase
    {
        /// <summary>
        /// The result and message are ready as soon as the constructor returns, because it calls
        /// convert after storing the inputs.
        /// </summary>
        public UnitConverterCloudCover(string units, string tounits, double inval)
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
                // A source other than "tenths" gives NaN and "Did not find a conversion."
                switch (_units)
                {
                    case "tenths":
                        if (_tounits == "tenths")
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
                // Reached only on the tenths-to-tenths case; the early returns skip this line so a
                // failure message is not overwritten.
                _message = "Cloud Cover conversion ok.";
            }
            catch (Exception ex)
            {
                _message = "Cloud Cover conversion failed: " + ex.Message;
                _cval = Double.NaN;
            }
        }
    }
}
