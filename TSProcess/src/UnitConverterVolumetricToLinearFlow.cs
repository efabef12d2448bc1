/*
 * Turns a volumetric flow (cfs, cms or acre-ft/day) into a per-area flow. It multiplies by a fixed
 * factor chosen from the source unit and the drainage-area unit (sqmi, acres or sqkm), then
 * divides by the drainage area. The target unit passed in is stored, but convert never reads it,
 * so the output depends only on the source unit, the area unit and the area. Any unlisted source
 * or area unit gives NaN and a no-conversion message.
 */
using System;

namespace TSProcess
{
    public class UnitConverterVolumetricToLinearFlow : UnitConverterBase
    {
        /// <summary>
        /// These private fields hide the base class's _da, so convert reads the area passed to this
        /// constructor from here, not from the inherited field.
        /// </summary>
        private double _da; 
        private string _daunits;

        public UnitConverterVolumetricToLinearFlow(string units, string tounits, double inval, double drainagearea, 
                                                   string daunits)
        {
            _message = string.Empty;
            _cval = Double.NaN;
            _val = inval;
            _units = units;
            _da = drainagearea;
            _daunits = daunits;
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
                        // An area unit other than sqmi, acres or sqkm leaves _cval as NaN, and the
                        // message says no conversion was found.
                        switch (_daunits)
                        {
                            case "sqmi":
                                // Example: 100 cfs over 50 sqmi gives 100 × 0.9446 / 50 = 1.8892.
                                // Double division by a zero area gives infinity, or NaN for a zero
                                // flow, rather than an exception, so the catch does not see it.
                                _cval = (_val * .9446) / _da;
                                break;
                            case "acres":
                                _cval = (_val * 604.5619) / _da;
                                break;
                            case "sqkm":
                                _cval = (_val * 2.44657) / _da;
                                break;
                            default:
                                _cval = Double.NaN;
                                _message = "Did not find a conversion.";
                                return;
                        }
                        break;
                    case "cms":
                        switch (_daunits)
                        {
                            case "sqmi":
                                _cval = (_val * 33.359) / _da;
                                break;
                            case "acres":
                                _cval = (_val * 21349.90496) / _da;
                                break;
                            case "sqkm":
                                // Example: 1 cms over 86.4 sqkm gives 86.4 / 86.4 = 1.
                                _cval = (_val * 86.4) / _da;
                                break;
                            default:
                                _cval = Double.NaN;
                                _message = "Did not find a conversion.";
                                return;
                        }
                        break;
                    case "acre-ft/day":
                        switch (_daunits)
                        {
                            case "sqmi":
                                _cval = (_val * 0.47625) / _da;
                                break;
                            case "acres":
                                _cval = (_val * 304.8) / _da;
                                break;
                            case "sqkm":
                                _cval = (_val * 1.23348) / _da;
                                break;
                            default:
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
                // Set only after a branch produced a value; the early return in each default keeps
                // the no-conversion text.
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
