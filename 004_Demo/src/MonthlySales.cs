/*
 * Holds one month's name and three figures, profit, turnover and margin, as an object that WPF
 * bindings can observe. Each property setter stores the new value and then raises PropertyChanged
 * with that property's name, so bound views refresh. The event is raised on every assignment, even
 * when the value does not change. ToString returns the month name.
 */
#region

using System.ComponentModel;
using MindFusion.Charting.Wpf;

#endregion

namespace Demo {
    public class MonthlySales : INotifyPropertyChanged {
        private string month;
        private double profit;
        private double turnover;
        private double margin;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Gives a January record with sample figures when the object is created without arguments.
        /// </summary>
        public MonthlySales() {
            month = "January";
            profit = 10;
            turnover = 30;
            margin = 10;
        }

        public MonthlySales(string month, double profit, double turnover, double margin) {
            this.month = month;
            this.profit = profit;
            this.turnover = turnover;
            this.margin = margin;
        }

        public override string ToString() {
            return month.ToString();
        }

        public string Month {
            get { return month; }
            set {
                month = value;
                OnPropertyChanged("Month");
            }
        }

        public double Profit {
            get { return profit; }
            set {
                profit = value;
                OnPropertyChanged("Profit");
            }
        }

        public double Turnover {
            get { return turnover; }
            set {
                turnover = value;
                OnPropertyChanged("Turnover");
            }
        }

        public double Margin {
            get { return margin; }
            set {
                margin = value;
                OnPropertyChanged("Margin");
            }
        }

        protected void OnPropertyChanged(string info) {
            // The event field is null when nothing has subscribed, so this check avoids invoking a
            // null delegate.
            if (PropertyChanged != null) {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }
    }
}
