/*
 * Stand-in for the maker's Milavik.Collecteur library, which is not to be had: the kinds of
 * operation that a diagnosis covers.
 */
namespace Milavik.Collecteur
{
    public enum TypeOperation
    {
        ALL
    }
}
