/*
 * Lists three message identifiers with explicit int values 91, 92 and 93.
 */
namespace STCCMD
{
    internal enum STC_MSG
    {
        CAAFS4Web_CLIENT_CAAFS4WebINFO = 91,
        CAAFS4Web_CLIENT_QUEUEINFO = 92,
        CAAFS4Web_CLIENT_GOTOCLS4Web = 93,
    }
}
