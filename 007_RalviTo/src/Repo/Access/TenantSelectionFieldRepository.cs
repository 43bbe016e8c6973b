/*
 * Reads the TenantSelectionField rows of one grid type, ordered by DisplaySeq, in three
 * selections: all of them, only those with Display set, and only those whose FieldName starts with
 * "DirectoryCode.". Each method passes the grid type to GetCollection as the @gridType parameter.
 */
using System.Collections.Generic;
using RalviTo.Model;

namespace RalviTo.Repo.Access
{
    public class TenantSelectionFieldRepository : BaseRepository<TenantSelectionField>
    {
        private const string SELECT_BY_GRID_TYPE = "SELECT * FROM TenantSelectionField WHERE GridType = @gridType ORDER BY DisplaySeq";
        private const string SELECT_DISPLAYED_BY_GRID_TYPE = "SELECT * FROM TenantSelectionField WHERE GridType = @gridType AND Display = True ORDER BY DisplaySeq";
        private const string SELECT_DIRECTORY_CODE_FIELDS = "SELECT * FROM TenantSelectionField WHERE GridType = @gridType AND FieldName Like 'DirectoryCode.%' ORDER BY DisplaySeq";

        public TenantSelectionFieldRepository(string connection) : base(connection)
        {
        }

        public ICollection<TenantSelectionField> GetTenantSelectionFieldsByGridType(string gridType)
        {
            return GetCollection(SELECT_BY_GRID_TYPE, new[] { "@gridType" }, new[] { gridType });
        }

        /// <summary>
        /// Only the fields marked for display.
        /// </summary>
        public ICollection<TenantSelectionField> GetTenantSelectionFieldsByGridTypeDisplay(string gridType)
        {
            return GetCollection(SELECT_DISPLAYED_BY_GRID_TYPE, new[] { "@gridType" }, new[] { gridType });
        }

        /// <summary>
        /// The DirectoryCode fields, for the directory code report.
        /// </summary>
        public ICollection<TenantSelectionField> GetDirectoryCodeFields(string gridType)
        {
            return GetCollection(SELECT_DIRECTORY_CODE_FIELDS, new[] { "@gridType" }, new[] { gridType });
        }
    }
}
