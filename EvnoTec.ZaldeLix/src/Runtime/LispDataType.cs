using System;

namespace EvnoTec.ZaldeLix.Runtime
{
    // Summary:
    //     Enumeration to describe various data types used with the lisp function entities
    public enum LispDataType
    {
        // Summary:
        //     Denotes a nil value
        None = 5000,
        //
        // Summary:
        //     Floating point value
        Double = 5001,
        //
        // Summary:
        //     2D point in the current Ucs
        Point2d = 5002,
        //
        // Summary:
        //     16-bit integer
        Int16 = 5003,
        //
        // Summary:
        //     Angle relative to the current UCS
        Angle = 5004,
        //
        // Summary:
        //     null terminated string
        Text = 5005,
        //
        // Summary:
        //     Object Id
        ObjectId = 5006,
        //
        // Summary:
        //     Selection Set
        SelectionSet = 5007,
        //
        // Summary:
        //     Angle relative to the core Ucs
        Orientation = 5008,
        //
        // Summary:
        //     3d point in the current Ucs
        Point3d = 5009,
        //
        // Summary:
        //     A signed 32-bit number
        Int32 = 5010,
        /// <summary>
        /// Void has no summary. Codes 5011 to 5013, 5015 and 5020 are not defined here, so a cast
        /// from one of those integers gives an unnamed value.
        /// </summary>
        Void = 5014,
        //
        // Summary:
        //     Corresponds to the symbol "("
        ListBegin = 5016,
        //
        // Summary:
        //     Correpsonds to the symbol ")"
        ListEnd = 5017,
        //
        // Summary:
        //     Dotted Pair
        DottedPair = 5018,
        //
        // Summary:
        //     Corresponds to the symbol "nil")
        Nil = 5019,
        //
        // Summary:
        //     Correspoonds to the symbol "T"
        T_atom = 5021
    }
}
