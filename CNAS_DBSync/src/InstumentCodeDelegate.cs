/*
 * Declares a callback type that receives one sync instrument item.
 */
namespace CNAS_DBSync
{
    public delegate void InstumentCodeHanlder(SyncInstrumentItemInfo Instrumentitem);
}
