/*
 * Holds progress state for an activity: a current value with its minimum and maximum, plus
 * activity text and a title, set directly or through the constructor.
 */
namespace DBWrapper.Common {
    public class DBProgressEventArgs {
        public int MaxValue;
        public int MinValue;
        public int CurrentValue;
        public string CurrentActivity;
        public string ActivityTitle;

        public DBProgressEventArgs() {}

        /// <summary>
        /// Takes the maximum before the minimum.
        /// </summary>
        public DBProgressEventArgs(int maxValue, int minValue, int currentValue, string currentActivity, string title) {
            this.MaxValue = maxValue;
            this.MinValue = minValue;
            this.CurrentActivity = currentActivity;
            this.CurrentValue = currentValue;
            this.ActivityTitle = title;
        }
    }
}
