/*
 * Loads every row of the UserDefinedFields table as UserDefinedField objects through the base
 * GetCollection, with no filtering.
 */
using System.Collections.Generic;
using RalviTo.Model;

namespace RalviTo.Repo.Access
{
    public class UserDefiniedFieldsRepository : BaseRepository<UserDefinedField>
    {
        const string SELECT_USER_DEFINED_FIELDS = "SELECT * FROM UserDefinedFields";

        public UserDefiniedFieldsRepository(string connection)
            : base(connection)
        {
        }

        public ICollection<UserDefinedField> GetUserDefinedFields()
        {
            return GetCollection(SELECT_USER_DEFINED_FIELDS);
        }
    }
}
