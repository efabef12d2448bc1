/*
 * Builds a converted copy of a time-series table, using the variable name, source units, target
 * units and flow options read from the shared process settings. The constructor reads those
 * settings, defines the output columns and then fills them, so the two private steps must run in
 * that order. The output is the input's date, optional time and value columns plus one extra
 * column holding the value converted by the matching converter from TSProcess. Callers read the
 * result through DT.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace DesktopHDFT
{
    public class UnitConverter
    {
        /// <summary>
        /// Source table; its column count of three (date, time, value) or otherwise two (date,
        /// value) decides the output layout.
        /// </summary>
        private DataTable _inDT;
        private DataTable _outDT;
        /// <summary>
        /// Index 0 is the variable name used to pick a converter, and index 1 is its current units.
        /// </summary>
        private string[] _varinfo;
        private bool _notime;
        private TSProcess.ProcessFileInfo _fileinfo;
        /// <summary>
        /// Target units for the converter and the header of the converted column.
        /// </summary>
        private string _tounits = string.Empty;

        /// <summary>
        /// Everything happens here, so a new instance must be created for each input table or
        /// settings change.
        /// </summary>
        public UnitConverter(DataTable inputDT)
        {
            _fileinfo = TSProcess.ProcessFileInfo.getProcessInfo(false);
            
            _inDT = inputDT;

            _varinfo = _fileinfo.VarInfo;
            _tounits = _fileinfo.ConvUnits;
            _notime = _fileinfo.NoTime;

            // The schema must exist before populating, because rows are added with positional
            // values that rely on the column count.
            createReturnDataTable();

            populateReturnDataTable();
        }

        public DataTable DT
        {
            get { return this._outDT; }
            set { this._outDT = value; }
        }

        private void createReturnDataTable()
        {
            DataColumn dtColumn;
            // A three-column input keeps a Time column, and any other count yields Date, value and
            // converted only.
            if (_inDT.Columns.Count == 3)
            {
                _outDT = new DataTable();

                dtColumn = new DataColumn("Date", typeof(string));
                _outDT.Columns.Add(dtColumn);

                dtColumn = new DataColumn("Time", typeof(string));
                _outDT.Columns.Add(dtColumn);

                // The original value header joins name and units, for example "Flow Rate" with
                // source units.
                dtColumn = new DataColumn(_varinfo[0] + " " + _varinfo[1], typeof(string));
                _outDT.Columns.Add(dtColumn);

                // Cumulative flow is checked before volumetric flow, so if both flags are set the
                // cumulative header wins, matching the order in convertValue.
                if (_fileinfo.PerformCumulativeFlowConversion)
                {
                    dtColumn = new DataColumn("Cumulative Flow " + _tounits, typeof(string));
                }
                else if (_fileinfo.PerformVolumetricFlowConversion)
                {
                    // Volumetric-to-linear conversion always reports mm/day and ignores the target
                    // units.
                    dtColumn = new DataColumn(_varinfo[0] + " mm/day", typeof(string));
                }
                else
                {
                    dtColumn = new DataColumn(_varinfo[0] + " " + _tounits, typeof(string));
                }
                _outDT.Columns.Add(dtColumn);
            }
            else
            {
                _outDT = new DataTable();

                DataColumn dtColumn2 = new DataColumn("Date", typeof(string));
                _outDT.Columns.Add(dtColumn2);

                dtColumn2 = new DataColumn(_varinfo[0] + " " + _varinfo[1], typeof(string));
                _outDT.Columns.Add(dtColumn2);

                if (_fileinfo.PerformCumulativeFlowConversion)
                {
                    dtColumn2 = new DataColumn("Cumulative Flow " + _tounits, typeof(string));
                }
                else if (_fileinfo.PerformVolumetricFlowConversion)
                {
                    dtColumn2 = new DataColumn(_varinfo[0] + " mm/day", typeof(string));
                }
                else
                {
                    dtColumn2 = new DataColumn(_varinfo[0] + " " + _tounits, typeof(string));
                }
                _outDT.Columns.Add(dtColumn2);
            }
        }
        /// <summary>
        /// Copies each input row with a non-empty first cell and appends the converted value as the
        /// last column, skipping rows whose first cell is empty.
        /// </summary>
        private void populateReturnDataTable()
        {
            object[] vals;
            object[] newrowvals;

            if (_inDT.Columns.Count == 3)
            {
                // One buffer is reused for every row, which works because Rows.Add copies the
                // array's values into a new row.
                newrowvals = new object[4];
                for (int i = 0; i < _inDT.Rows.Count; i++)
                {
                    if (_inDT.Rows[i][0].ToString() != string.Empty)
                    {
                        vals = _inDT.Rows[i].ItemArray.ToArray<object>();//this will be date, time and value
                        // The converted value goes in slot 3 first, then CopyTo fills slots 0 to 2
                        // from the input; for an input row (d, t, 5) the added row is (d, t, 5,
                        // converted 5).
                        newrowvals[3] = convertValue(vals[2]);
                        vals.CopyTo(newrowvals, 0);
                        _outDT.Rows.Add(newrowvals);
                    }
                }
            }
            else
            {
                // Two-column inputs produce three-slot rows, and this branch expects exactly date
                // and value.
                newrowvals = new object[3];
                for (int i = 0; i < _inDT.Rows.Count; i++)
                {
                    if (_inDT.Rows[i][0].ToString() != string.Empty)
                    {
                        vals = _inDT.Rows[i].ItemArray.ToArray<object>();//this will be date and value
                        newrowvals[2] = convertValue(vals[1]);
                        vals.CopyTo(newrowvals, 0);
                        _outDT.Rows.Add(newrowvals);
                    }
                }
            }

        }

        private object convertValue(object p)
        {
            double val = Convert.ToDouble(p.ToString());
            object convertedval = null;

            // A value of -999 is passed through unconverted as the integer -999 rather than being
            // sent to a converter.
            if (val == -999)
            {
                convertedval = -999;
            }
            else
            {
                // Chooses the converter class by variable name, and each one takes source units,
                // target units and the raw value and exposes ConvertedValue; an unmatched name
                // falls to default and returns null.
                switch (_varinfo[0])
                {
                    case "Flow Rate":
                        if (_fileinfo.PerformCumulativeFlowConversion)
                        {
                            TSProcess.UnitConverterDailyCumulativeFlow flow = new TSProcess.UnitConverterDailyCumulativeFlow(_varinfo[1], _tounits, val);
                            convertedval = flow.ConvertedValue;
                        }
                        else if (_fileinfo.PerformVolumetricFlowConversion)
                        {
                            // The linear-flow converter gets an empty target unit and relies
                            // instead on the drainage area and its units from the settings.
                            TSProcess.UnitConverterVolumetricToLinearFlow flow = new TSProcess.UnitConverterVolumetricToLinearFlow(_varinfo[1], string.Empty, val, _fileinfo.DrainageArea, _fileinfo.DrainageAreaUnits);
                            convertedval = flow.ConvertedValue;
                        }
                        else
                        {
                            TSProcess.UnitConverterFlowRate flow = new TSProcess.UnitConverterFlowRate(_varinfo[1], _tounits, val);
                            convertedval = flow.ConvertedValue;
                        }
                        break;
                    case "Concentration":
                        TSProcess.UnitConverterConcentration conc = new TSProcess.UnitConverterConcentration(_varinfo[1], _tounits, val);
                        convertedval = conc.ConvertedValue;
                        break;
                    case "Load":
                        TSProcess.UnitConverterLoad load = new TSProcess.UnitConverterLoad(_varinfo[1], _tounits, val);
                        convertedval = load.ConvertedValue;
                        break;
                    case "Precipitation":
                        TSProcess.UnitConverterPrecipitation precip = new TSProcess.UnitConverterPrecipitation(_varinfo[1], _tounits, val);
                        convertedval = precip.ConvertedValue;
                        break;
                    case "Temperature":
                        TSProcess.UnitConverterTemperature temp = new TSProcess.UnitConverterTemperature(_varinfo[1], _tounits, val);
                        convertedval = temp.ConvertedValue;
                        break;
                    case "Solar Radiation":
                        TSProcess.UnitConverterSolarRadiation solrad = new TSProcess.UnitConverterSolarRadiation(_varinfo[1], _tounits, val);
                        convertedval = solrad.ConvertedValue;
                        break;
                    case "Cloud Cover":
                        TSProcess.UnitConverterCloudCover cc = new TSProcess.UnitConverterCloudCover(_varinfo[1], _tounits, val);
                        convertedval = cc.ConvertedValue;
                        break;
                    case "Dew Point":
                        TSProcess.UnitConverterDewPoint dp = new TSProcess.UnitConverterDewPoint(_varinfo[1], _tounits, val);
                        convertedval = dp.ConvertedValue;
                        break;
                    case "Wind Speed":
                        TSProcess.UnitConverterWindSpeed ws = new TSProcess.UnitConverterWindSpeed(_varinfo[1], _tounits, val);
                        convertedval = ws.ConvertedValue;
                        break;
                    case "Soil Moisture":
                        TSProcess.UnitConverterSoilMoisture sm = new TSProcess.UnitConverterSoilMoisture(_varinfo[1], _tounits, val);
                        convertedval = sm.ConvertedValue;
                        break;
                    default:
                        break;
                }

            }

            // This is null only when the variable name matched no case.
            return convertedval;
        }

    }
}
