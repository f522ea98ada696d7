/*
 * Value type bundling two lists with part, color, type and part-name strings, all set by one
 * constructor.
 */
using System;

namespace PritaVia
{
    public struct PartStruct
    {
        public System.Collections.ArrayList RecArray;
        public System.Collections.ArrayList Words;
        public string Part;
        public string Color;
        public string Type;
        public String PartName;

        public PartStruct(System.Collections.ArrayList array, 
                         System.Collections.ArrayList words, 
                         string part, 
                         string color, 
                         string type,
                         String partName)
        {
            // Both lists are copied into new ArrayLists, so later adds or removes on the caller's
            // lists don't reach this struct, though the elements themselves stay shared. A null
            // list throws ArgumentNullException.
            RecArray         = new System.Collections.ArrayList(array);
            Words            = new System.Collections.ArrayList(words);
            Part             = part;
            Color            = color;
            Type             = type;
            this.PartName    = partName;
        }
    }
}
