/*
 * A read-only list of favourite court keys, with add and remove methods that each return an int.
 */
using System.Collections.Generic;

namespace VSTOAddInWinForms.Interfaces
{
    public interface ICourtFavourites
    {
        IReadOnlyList<string> FavouriteCourtList { get; }

        int AddFavouriteCourt(string key);

        int RemoveFavouriteCourt(string key);
    }
}
