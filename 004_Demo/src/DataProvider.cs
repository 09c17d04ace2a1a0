/*
 * Produces random values in a fixed range, each optionally held within a set distance of the
 * previous one, giving a random walk that starts at the range midpoint.
 */
using System;

namespace Demo
{
	public class DataProvider
	{
		public DataProvider(double min, double max)
		{
			// The default seed comes from the system tick count.
			_r = new Random();
			_min = min;
			_max = max;
			_prev = (min + max) / 2;
		}

		public double Get()
		{
			return this.Get(double.NaN);
		}

		public double Get(double ampl)
		{
			double result = _r.NextDouble();

			result *= _max - _min;
			result += _min;

			if (ampl != double.NaN)
			{
				// Example: with range 0..100, previous value 50 and ampl 10, a draw of 80 becomes
				// 60, while a draw of 55 is kept. With NaN, as passed by Get(), no difference
				// compares greater, so draws are not limited.
				if (Math.Abs(result - _prev) > ampl)
				{
					if (result > _prev)
					{
						result = _prev + ampl;
						if (result > _max)
							result = _max;
					}
					else
					{
						result = _prev - ampl;
						if (result < _min)
							result = _min;
					}
				}
			}

			_prev = result;
			return result;
		}

		private Random _r;

		private double _min;
		private double _max;

		private double _prev;
	}
}
