/*
 * Holds one numeric value and its text label; the pie series in DataBinding reads these through
 * the Value and Label property names.
 */
namespace Demo
{
    public class CustomData
    {
        double value;
        string label;

        public CustomData()
        {
        }

        public CustomData(double d, string label)
        {
            this.value = d;
            this.Label = label;
        }

        public double Value
        {
            get { return value; }
            set { this.value = value; }
        }

        public string Label
        {
            get { return this.label; }
            set { this.label = value; }
        }
    }
}
