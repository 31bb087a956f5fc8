namespace br.com.lanraro.commons.android
{
    /// <summary>
    /// One bar with its value and an optional label; a bar without a label has an empty label.
    /// </summary>
    public class MLChartBar
    {
        private string label;
        private double value;

        public MLChartBar(double value)
        {
            this.value = value;
        }

        public MLChartBar(double value, string label)
        {
            this.value = value;
            this.label = label;
        }

        public double GetValue()
        {
            return value;
        }

        public void SetValue(double value)
        {
            this.value = value;
        }

        public string GetLabel()
        {
            return label ?? string.Empty;
        }

        public void SetLabel(string label)
        {
            this.label = label;
        }
    }
}
