/*
 * Holds a named enemy's stats and orders enemies by power, so sorting a list puts weaker ones
 * first.
 */
using UnityEngine;

public class BadGuy : System.IComparable<BadGuy>
{
    public string name;
    public int fuel;
    public int power;
    public int defence;

    public BadGuy(string newName, int newFuel, int newPower, int newDefence)
    {
        name = newName;
        fuel = newFuel;
        power = newPower;
        defence = newDefence;
    }

    public int CompareTo(BadGuy other)
    {
        if (other == null) { return 1; }
        // Subtraction: power 5 against 8 gives -3.
        return power - other.power;
    }
}
