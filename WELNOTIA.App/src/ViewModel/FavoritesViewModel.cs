/*
 * A SyncViewModel that loads and deletes only Favorites sync items.
 */
namespace WELNOTIA.App.ViewModel
{
    public class FavoritesViewModel : SyncViewModel
    {
        public FavoritesViewModel() : base(SyncType.Favorites) { }
    }
}
