/*
 * Observable collection preloaded with six MonthlySales entries. Each entry has a month name and
 * three figures, and bound views are notified of later changes.
 */
using System.Collections.ObjectModel;

namespace Demo
{
	public class SalesList : ObservableCollection<MonthlySales>
	{
		public SalesList()
		{
			Add(new MonthlySales("Jan", 145.62, 212.88, 81.66));
			Add(new MonthlySales("Feb", 105.88, 242.08, 54.04));
			Add(new MonthlySales("March", 313.45, 442.66, 96.12));
			Add(new MonthlySales("April", 298.28, 367.52, 75.43));
			Add(new MonthlySales("May", 303.15, 402.12, 69.19));
			Add(new MonthlySales("June", 219.14, 338.04, 57.44));
		}
	}
}
