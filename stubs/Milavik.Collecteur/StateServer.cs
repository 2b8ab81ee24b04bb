/*
 * Stand-in for the maker's Milavik.Collecteur library, which is not to be had: the states of a
 * data provider, by the names that the collector gives them.
 */
namespace Milavik.Collecteur
{
    public enum StateServer
    {
        CONNECTED,
        DISCONNECTED,
        LAUNCHING,
        STOPPING,
        SIMULATING,
        ERROR
    }
}
