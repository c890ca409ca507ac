/*
 * Declares a second callback type that takes one sync instrument item.
 */
namespace CNAS_DBSync
{
    public delegate void ReferenceChangeSyncParamHanlder(SyncInstrumentItemInfo syncInstrumentItem);
}
