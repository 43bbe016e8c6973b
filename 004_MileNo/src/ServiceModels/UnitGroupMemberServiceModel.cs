/*
 * Copies a UnitGroupMember into a string-only transfer object that links a unit, by number, name
 * and key, to a unit group key.
 */
using RalviTo.Model;

namespace MileNo.ServiceModels
{
    public  class UnitGroupMemberServiceModel
    {

        
        public string UnitNumber { get; set; }

        public string UnitName { get; set; }
        
        public string UnitGroupKey { get; set;  }
        public string UnitKey { get; set; }
        public string RID { get; set; }

        /// <summary>
        /// Copies all five fields as they are, so nulls pass through unchanged. A null member
        /// throws.
        /// </summary>
        public static UnitGroupMemberServiceModel Map(UnitGroupMember member)
        {
            return new UnitGroupMemberServiceModel()
            {
                UnitNumber = member.UnitNumber,
                UnitName = member.UnitName,
                RID = member.RID,
                UnitKey = member.UnitKey,
                UnitGroupKey = member.UnitGroupKey
            };
        }
    }
}
