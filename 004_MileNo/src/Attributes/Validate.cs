/*
 * Attribute flags default to both validations on and null values disallowed.
 */
using System;

namespace MileNo.Attributes
{
    class Validate : Attribute
    {
        //FIELDS
        public bool OnlineValidate = true;
        public bool OfflineValidate = true;
        public bool AllowNull = false;


    }
}
