/*
 * A sync view model fixed to the recent sync type, with all its behaviour from the base class.
 */
using WELNOTIA.Data;

namespace WELNOTIA.App.ViewModel
{
	public class RecentsViewModel : SyncViewModel
	{
		public RecentsViewModel()
			: base(SyncType.Recent)
		{
		}
	}
}
