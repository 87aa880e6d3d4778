/*
 * Wraps one unbounded integer counter, starting at zero or at a given value, that callers raise,
 * lower, set, read or reset; decrements can take it below zero.
 */
namespace PupOnHibernation;

public class CycleCount
{
    private int num = 0;

    public CycleCount(int val)
    {
        num = val;
    }

    public CycleCount()
    {

    }

    public void increment_count()
    {
        num += 1;
    }

    public void reset_count()
    {
        num = 0;
    }

    public int get_count()
    {
        return num;
    }

    public void set_count(int val)
    {
        num = val;
    }

    public void increment_count(int amount)
    {
        num += amount;
    }

    public void decrement_count(int amount)
    {
        num -= amount;
    }
}
