/*
 * Carries progress values as public mutable fields: a min/max range, the current position, and
 * activity text and title.
 */
namespace Model.Common
{
    public class ProgressEventArgs
    {
        public ProgressEventArgs() { }

        /// <summary>
        /// The argument order is max, then min, then current value; passing min first would swap
        /// the range bounds.
        /// </summary>
        public ProgressEventArgs(int maxValue, int minValue, int currentValue, string currentActivity, string title)
        {
            this.MaxValue = maxValue;
            this.MinValue = minValue;
            this.CurrentActivity = currentActivity;
            this.CurrentValue = currentValue;
            this.ActivityTitle = title;
        }

        public int MaxValue;
        public int MinValue;
        public int CurrentValue;
        public string CurrentActivity;
        public string ActivityTitle;

    }
}
