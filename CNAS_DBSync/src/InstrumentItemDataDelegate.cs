/*
 * Declares a callback type that receives a string-keyed dictionary of data tables.
 */
using System.Collections.Generic;
using System.Data;

namespace CNAS_DBSync
{
    public delegate void InstrumentItemDataHanlder(Dictionary<string, DataTable> dictInstrument);
}
