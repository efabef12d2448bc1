using System;

namespace TSProcess
{
    /// <summary>
    /// Base class for HDF Unit Converter
    /// </summary>
    public abstract class UnitConverterBase
    {
        /// <summary>
        /// Public fields let subclasses read and write state directly. Each converter fills them in
        /// its constructor and then calls convert().
        /// </summary>
        public double _cval;  // converted value
        public double _val;   // input value
        public string _units; // input units
        public string _tounits; // output units
        public double _da;    // drainage area

        /// <summary>
        /// Converted value
        /// </summary>
        public double ConvertedValue
        {
            get { return this._cval; }
            set { this._cval = value; }
        }

        /// <summary>
        /// Convert error message
        /// </summary>
        public string ConvertErrMessage
        {
            get { return this._message; }
        }

        /// <summary>
        /// Empty until a conversion runs. Most converters then hold either a success text or "Did
        /// not find a conversion."
        /// </summary>
        public string _message = String.Empty;

        /// <summary>
        /// Convert
        /// </summary>
        public abstract void convert();
    }
}
