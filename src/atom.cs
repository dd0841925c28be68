/*
 * Builds one atom record from a fixed-width PDB ATOM line, with x negated, and orders atoms by
 * residue number.
 */
using UnityEngine;
using System;
using System.Globalization;

public class atom : IComparable<atom>
{
    public int AtomNumber;
    public string AtomName;
    public string Residue;
    public string Chain;
    public int ResidueNumber;
    public Vector3 xyz;
    public string Element;

    public atom(string s)
    {
        // Fields are cut by fixed column positions, so the line must reach at least column 78; a
        // shorter line or a non-numeric field makes Substring or Parse throw.
        this.AtomNumber = int.Parse(s.Substring(6, 5));
        this.AtomName = s.Substring(11, 6).Trim();
        this.Residue = s.Substring(17, 3).Trim();
        this.Chain = s.Substring(21, 1).Trim();
        this.ResidueNumber = int.Parse(s.Substring(22, 4));

        // Swapping the x-axis to simplify the view orientation
        float x = -float.Parse(s.Substring(30, 8), CultureInfo.InvariantCulture);
        float y = float.Parse(s.Substring(38, 8), CultureInfo.InvariantCulture);
        float z = float.Parse(s.Substring(46, 8), CultureInfo.InvariantCulture);

        this.xyz = new Vector3(x, y, z);
        this.Element = s.Substring(76, 2).Trim();
    }

    public int CompareTo(atom other)
    {
        if (other == null) return 0;

        // Subtraction gives a negative, zero or positive result: residue 10 against 12 yields -2.
        // A null other compares as equal.
        return this.ResidueNumber - other.ResidueNumber;
    }
}
