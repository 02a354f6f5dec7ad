/*
 * Wraps one name string, set by the constructor and changeable afterward.
 */
using System;

namespace ZwDialogBox
{
    public class FieldType
    {
        public String Name { get; set; }

        public FieldType(String name)
        {
            // Stored unchecked, so null or empty names are accepted.
            Name = name;
        }
    }
}
