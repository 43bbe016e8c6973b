/*
 * Defines the facility data shapes, a login pair, parameter holders for building a where clause,
 * and a resident record. Facility owns its address and phone objects and derives a Guid from its
 * string identifier on each read.
 */
using Insight.Database;
using System.Data.Common;
using System.Data.SQLite;
using System;
using RalviTo.Model.Interfaces;

namespace RalviTo.Model
{
    public class Facility
    {
        /// <summary>
        /// Creating the address and phone objects here means a newly built Facility never has them
        /// null until a caller assigns a null.
        /// </summary>
        public Facility() {
            Address = new FacilityAddress();
            Phone = new FacilityPhone();
        }

        public string FacilityId { get; set; }
        /// <summary>
        /// Parsed from FacilityId on every read through the Guid string constructor, which throws
        /// ArgumentNullException when FacilityId is null and FormatException when its text is not a
        /// GUID form.
        /// </summary>
        public Guid FacilityGuid {
            get { return new Guid(FacilityId); }
        }
        public string FacilityName { get; set; }
        public string DatabasePath { get; set; }
        public bool Offline { get; set; }
        public string ManagerId { get; set; }
        public FacilityAddress Address { get; set; }
        public FacilityPhone Phone { get; set; }

        public System.Collections.Generic.IEnumerable<string> ManagerIds { get; set; }

    }

    public class FacilityAddress
    {
        public string Address { get; set; }
        public string Address2 { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string PostalCode { get; set; }
        public string FacilityId { get; set; }
    }

    public class FacilityPhone
    {
        public string FacilityId { get; set; }
        public string PhoneNumber { get; set; }
    }

    public class OfflineLogin {
        public string Username { get; set; }
        public string Password { get; set; }
    }

    public class ParamWithValue {
        public string ParameterName { get; set; }
        public string ParameterValue { get; set; }
    }

    /// <summary>
    /// Carries a where-clause text together with the name/value pairs it refers to.
    /// </summary>
    public class ParamWithWhereClause {
        public string WhereClause { get; set; }
        public System.Collections.Generic.IEnumerable<ParamWithValue> ParamWithValue { get; set; }
    }

    /// <summary>
    /// Implements IResidents with three string properties.
    /// </summary>
    public class Residents : IResidents
    {
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Extention { get; set; }
    }
}
