using BepInEx;

namespace PupOnHibernation
{
    // A class to count cycles.
    public class CycleCount
    {
        public CycleCount()
        {
            this.cycles=0;
        }
        /// <summary>
        /// Accepts any value, including negative ones, with no check against the current count.
        /// </summary>
        public void set_count(int newTime)
        {
            this.cycles=newTime;
        }
        public int get_count()
        {
            return this.cycles;
        }
        public void increment_count()
        {
            // Unchecked int increment, so past int.MaxValue it wraps to int.MinValue.
            this.cycles++;
        }
        public void reset_count()
        {
            this.cycles=0;
        }
        private int cycles;
    }
}
